/*
 * Does nothing on load; it only exposes the context's profile, cast to DefaultProfile, and the
 * application instance, hiding the inherited members.
 */
using Dao;
using System;
using System.Web;
using System.Web.Profile;

public partial class GwTransfer : PageBase<Model.SysUser>
{
   protected void Page_Load(object sender, EventArgs e)
   {
     
   }

   protected new DefaultProfile Profile
   {
      get { return (DefaultProfile)Context.Profile; }
   }

   protected new HttpApplication ApplicationInstance
   {
      get { return Context.ApplicationInstance; }
   }
   
   
    
} // end of partial class GwTransfer
