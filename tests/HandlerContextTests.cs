/*
 * Builds a bare HttpContext with the query page=3 and wraps it, together with a user loaded from
 * the database, in a HandlerContext. The tests then check the rights, targets and integer
 * parameters read through it.
 */
using System.IO;
using System.Web;
using Model;
using Xunit;

namespace WebConsole.Tests
{
    public class HandlerContextTests
    {
        private static HandlerContext ContextOf(SysUser user)
        {
            var http = new HttpContext(new HttpRequest("", "http://localhost/x.aspx", "page=3"), new HttpResponse(new StringWriter()));
            return new HandlerContext(http, user);
        }

        [Fact]
        public void RightsAndTargetsComeFromTheUsersMenus()
        {
            // The user gets menus 101 and 202, and targets 3 and 5 only under 202.
            TestDb.Scalar(@"delete from sys_user where account = 'rights';
                insert into sys_user (account, password) values ('rights', 'x');
                insert into sys_user_menu select user_id, m from sys_user, unnest(array['101', '202']) m where account = 'rights';
                insert into sys_user_target select user_id, '202', t from sys_user, unnest(array['3', '5']) t where account = 'rights';");
            var context = ContextOf(new Dao.UserDao().FindSysUserByUsername("rights"));

            Assert.True(context.HasRight("101"));
            Assert.False(context.HasRight("104"));
            Assert.Empty(context.GetSubMenuArray("101"));
            // Menu 101 has no targets, so any target id counts as contained; 202 lists only 3 and
            // 5, so 4 is refused.
            Assert.True(context.ContainsTargetID("101", "7"));
            Assert.Equal(new[] { "3", "5" }, context.GetSubMenuArray("202"));
            Assert.True(context.ContainsTargetID("202", "5"));
            Assert.False(context.ContainsTargetID("202", "4"));
            Assert.Equal(3, context.GetInt("page"));
            // size is absent from the query, so the default of 7 is returned.
            Assert.Equal(7, context.GetInt("size", 7));
        }

        [Fact]
        public void NobodySignedInHasNoRight()
        {
            Assert.False(ContextOf(null).HasRight("101"));
        }
    }
}
