/*
 * Declares data-access contracts for users, a client's product ids and products. GwClientDao
 * implements the client-product one, and the two template interfaces declare no members.
 */
using System.Collections.Generic;
using Model;

namespace Dao
{
    public interface ISysUserDAO
    {
        SysUser FindSysUserByUsername(string username);
    }

    /// <summary>客户分派的产品</summary>
    public interface IGwClientProductDAO
    {
        List<int> GetListProductIDByClientID(int clientID);
    }

    public interface IGwProductDAO
    {
        GwProduct GetProduct(int id);
    }

    public interface IGwTemplateDAO
    {
    }

    public interface IGwProductTemplateDAO
    {
    }
}
