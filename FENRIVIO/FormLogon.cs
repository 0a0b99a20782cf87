namespace FENRIVIO
{
    /// <summary>
    /// 登录信息：保存操作密码
    /// </summary>
    public class FormLogon
    {
        public string password;
    }
}
