/// <summary>
/// Two enums of text layout and text effect options, numbered from zero.
/// </summary>
public enum InstantGuiTextAligment { center, text, heading, above, label, rightLabel };
public enum InstantGuiTextEffect { simple, shadow, stroke };
