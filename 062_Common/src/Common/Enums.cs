namespace Common.Enums
{
    /// <summary>
    /// The forms that the lodgement service names by enum when it picks a library (the ToString of
    /// each member is the form type).
    /// </summary>
    public enum Form
    {
        INCDTLS,
        DDAdd,
        DDCancel,
        CUREL,
        CUDTL,
        CUADDR,
        FBT,
        FTER,
        IEE
    }
}
