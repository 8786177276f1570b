namespace LibraryReader.Entities
{
    /// <summary>
    /// Column names of the Grades table that frmDataProgress writes.
    /// </summary>
    public class AppCodes
    {
        public const string Col_GradeId = "GradeId";
        public const string Col_GradeName = "GradeName";
        public const string Col_NumberOfRecords = "NumberOfRecords";
        public const string Col_NumberOfOlogies = "NumberOfOlogies";
    }
}
