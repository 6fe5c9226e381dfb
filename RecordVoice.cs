namespace Fennoro
{
    /// <summary>
    /// A recording of the learner's line: its WAV file and its length in milliseconds. A struct
    /// with exactly these two fields, so a local can be filled without new.
    /// </summary>
    public struct RecordVoice
    {
        public string FileName;
        public double Duration;
    }
}
