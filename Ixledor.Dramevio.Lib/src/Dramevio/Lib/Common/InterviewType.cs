namespace Ixledor.Dramevio.Lib.Common
{
    public enum InterviewType
    {
        /// <summary>
        /// Undefined is 0, the default for an unset interview type.
        /// </summary>
        Undefined = 0,
        Telephone = 1,
        FaceToFace = 2,
        Video = 3,
        AssesmentDay = 4,
        Group = 5
    }
}
