/*
 * Holds the inputs for comparing an original table snapshot with a new scan's rows: the section
 * and table names, the scanned asset, an open connection, and the key, ignored and
 * save-without-tracking column lists.
 */
using System.Collections.Generic;
using System.Data;

using PrineMex.Domain.Scanning;

namespace PrineMex.Database
{
   public class CompareDataSetsModel
   {
      private string section;
      private DataTable rstOriginal;
      private DataTable rstNewScan;
      private string table;
      private IScanningAsset myScanningAsset;
      private IDbConnection sqlCon;
      private IList<string> keyColumns;
      private IList<string> ignoreColumns;
      private IList<string> saveNoTrackColumns;

      /// <summary>
      /// Nothing is initialised here, so every field starts as null until a caller sets it through
      /// the properties.
      /// </summary>
      public CompareDataSetsModel()
      {

      }

      public string Section { get => section; set => section = value; }
      public DataTable RstOriginal { get => rstOriginal; set => rstOriginal = value; }
      public DataTable RstNewScan { get => rstNewScan; set => rstNewScan = value; }
      public string Table { get => table; set => table = value; }
      public IScanningAsset MyScanningAsset { get => myScanningAsset; set => myScanningAsset = value; }
      public IDbConnection SqlCon { get => sqlCon; set => sqlCon = value; }
      /// <summary>
      /// These properties only wrap their fields and do no validation, so an unset list stays null.
      /// </summary>
      public IList<string> KeyColumns { get => keyColumns; set => keyColumns = value; }
      public IList<string> IgnoreColumns { get => ignoreColumns; set => ignoreColumns = value; }
      public IList<string> SaveNoTrackColumns { get => saveNoTrackColumns; set => saveNoTrackColumns = value; }
   }
}
