namespace CommonDA
{
    /// <summary>
    /// OCS(병원 처방전달시스템) 연동 종류
    /// </summary>
    public enum clsOCSType
    {
        MSSQL
    }
}
