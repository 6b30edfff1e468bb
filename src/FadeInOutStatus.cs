/// <summary>
/// Seven fade modes, numbered 0 to 6 in the order declared.
/// </summary>
public enum FadeInOutStatus { In, Out, InOut, In_OutAfterCollision, InAfterCollision, OutAfterCollision, InOutAfterCollision };
