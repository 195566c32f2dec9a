/*
 * Wraps one HttpContext for handlers. It reads request values, holds the session's SysUser, and
 * loads that user's rights lazily through UserDao.LoadUserRights on first use. HasRight,
 * GetSubMenuArray and ContainsTargetID all read that cached dictionary.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Common;
using Dao;
using Model;
using Newtonsoft.Json;

/// <summary>
/// 一次请求的上下文：请求参数、当前登录账号及其权限。
/// 权限可被限定到若干目标编号（如通道、黑名单池）；没有目标表示不限定。
/// </summary>
public class HandlerContext
{
    public const string UserKey = "SysUser";

    private readonly HttpContext context;
    private Dictionary<string, List<string>> rights;

    /// <summary>
    /// Without a session, or with no SysUser stored under UserKey, User is null.
    /// </summary>
    public HandlerContext(HttpContext context)
        : this(context, context.Session == null ? null : context.Session[UserKey] as SysUser)
    {
    }

    public HandlerContext(HttpContext context, SysUser user)
    {
        this.context = context;
        User = user;
    }

    public SysUser User { get; private set; }

    public string GetString(string name)
    {
        return context.Request[name];
    }

    public int GetInt(string name)
    {
        return GetInt(name, 0);
    }

    public int GetInt(string name, int defaultValue)
    {
        // defaultValue is handed to DataConverter.StrToInt along with the raw request text.
        return DataConverter.StrToInt(GetString(name), defaultValue);
    }

    public bool HasRight(string menuId)
    {
        return Rights.ContainsKey(menuId);
    }

    /// <summary>该权限限定的目标编号，不限定时为空</summary>
    public string[] GetSubMenuArray(string menuId)
    {
        List<string> targets;
        return Rights.TryGetValue(menuId, out targets) ? targets.ToArray() : new string[0];
    }

    public bool ContainsTargetID(string menuId, string id)
    {
        string[] targets = GetSubMenuArray(menuId);
        // For targets {"3", "5"}, id "4" is refused and "5" is accepted. An empty array accepts
        // every id, and a menu the user does not hold also gives an empty array here.
        return targets.Length == 0 || Array.IndexOf(targets, id) >= 0;
    }

    /// <summary>以 JSON 回答 {OK, Message}</summary>
    public void WriteJson(bool ok, object message)
    {
        context.Response.ContentType = "application/json";
        context.Response.Write(JsonConvert.SerializeObject(new { OK = ok, Message = message }));
    }

    private Dictionary<string, List<string>> Rights
    {
        get
        {
            // Loaded once per context. With no user the dictionary is empty, so every HasRight
            // call returns false.
            if (rights == null)
            {
                using (var dao = new UserDao())
                {
                    rights = User == null ? new Dictionary<string, List<string>>() : dao.LoadUserRights(User.UserID);
                }
            }
            return rights;
        }
    }
}
