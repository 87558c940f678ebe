namespace actionEditor
{
    /// <summary>
    /// Clockwise quarter turns, as FrameData.setRectFlip adds them and Tools.RoteImage draws them.
    /// </summary>
    public enum FlipType
    {
        None = 0,
        Clockwise = 1,
        Half = 2,
        Anticlockwise = -1
    }
}
