namespace SyvoMex.Model.Users
{
    /// <summary>
    /// User roles, the most privileged first: a lower value holds more rights.
    /// </summary>
    public enum EnuUserType : int
    {
        Administrator = 0,
        Developper,
        ProductionManager,
        ProductionOperator,
        Demo,
        Guest,

        USER_ADMIN = Administrator,
        USER_NORMAL = ProductionOperator
    }
}
