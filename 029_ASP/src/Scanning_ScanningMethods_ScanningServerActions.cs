using System;
using LS;

public class Scanning_ScanningMethods_ScanningServerActions : LS.ActionPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        User.Current().CheckRoleRedirect(Enums.Permission.Configuration);
        // Every action needs the configuration role checked above. An unknown or missing action
        // gets a 400.
        switch (Request.QueryString["action"])
        {
            case "delserver":
                // A missing server parameter becomes an empty name, which matches no row.
                var removed = DB.ExecuteNonQuery("DELETE FROM tsysASServers WHERE Servername = @server", DB.NewDBParameter("@server", Request.QueryString["server"] ?? ""));
                // When no row was deleted, the reply carries "Unknown scan server." Otherwise it
                // carries an empty message.
                Reply(removed == 0, removed == 0 ? "Unknown scan server." : "");
                break;
            case "rescanfailedwarranties":
                // Failed look-ups are the serials marked invalid; clearing them and the assets' last success puts those assets back in the warranty job's selection.
                DB.ExecuteNonQuery("UPDATE tblWarranty SET LastWarrantySuccess = NULL WHERE AssetId IN (SELECT tblAssetCustom.AssetID FROM tblAssetCustom INNER JOIN tsysInvalidWarrantySerial ON tsysInvalidWarrantySerial.Serialnumber = tblAssetCustom.Serialnumber)");
                // This must run after the UPDATE above, because that UPDATE's subquery reads the
                // invalid serials that this line deletes.
                DB.ExecuteNonQuery("DELETE FROM tsysInvalidWarrantySerial");
                // Sets Triggered on every warranty API key, so every key takes part in the next
                // run.
                DB.ExecuteNonQuery("UPDATE tsysWarrantyApiKey SET Triggered = 1");
                break;
            case "rescanallwarranties":
                // Clears the last success of every asset, so all of them are looked up again, not
                // only the failed ones.
                DB.ExecuteNonQuery("UPDATE tblWarranty SET LastWarrantySuccess = NULL");
                DB.ExecuteNonQuery("DELETE FROM tsysInvalidWarrantySerial");
                DB.ExecuteNonQuery("UPDATE tsysWarrantyApiKey SET Triggered = 1");
                break;
            default:
                Response.StatusCode = 400;
                Response.Write("Unknown action.");
                break;
        }
    }
}
