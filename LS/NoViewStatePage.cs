namespace LS
{
    /// <summary>Base page of the console; the page keeps no view state between requests.</summary>
    public class NoViewStatePage : System.Web.UI.Page
    {
        /// <summary>The console user, so that pages' <c>User.Current()</c> binds to <see cref="LS.User"/>.</summary>
        public new LS.User User => LS.User.Current();

        protected override void OnInit(System.EventArgs e)
        {
            EnableViewState = false;
            base.OnInit(e);
        }
    }
}
