/// <summary>
/// Five standalone option enums; no member is given an explicit value, so each set numbers from
/// zero.
/// </summary>
public enum MessageRecievers { none, current, upwards, broadcast, gameObject, all };
public enum InstantGuiWindowScape { off, screen, parent };
public enum AutoSetBorders { off, zero, half, quater };
public enum InstantGuiGaugeAlign { left, right, top, bottom };
public enum RandomMoveCoordinates { None, XY, XZ, YZ, XYZ };
