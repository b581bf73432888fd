using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Configuration;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Microsoft.VisualBasic;

// Class Definition
public partial class eLeaveChecking : System.Web.UI.Page {

   /// <summary>
   /// Column index of each leave type in the grid, found on the header row.
   /// </summary>
   private int pRemainingVL, pRemainingSL, pRemainingML, pRemainingPL, pRemainingSPL, pRemainingEMLL, pRemainingMCW;

   /// <summary>
   /// Whether each leave type's column is shown.
   /// </summary>
   private bool RemainingVL, RemainingSL, RemainingML, RemainingPL, RemainingSPL, RemainingEMLL, RemainingMCW;

   /// <summary>
   /// The leave types in force, upper-cased. A list, so that Contains matches whole codes only.
   /// </summary>
   private List<string> MainDetails;

   /// <summary>
   /// Reads the leave types in force and binds the remaining balances to the grid.
   /// </summary>
   protected void Page_Load(object sender, EventArgs e)
   {
      MainDetails = new List<string>(WebConfigurationManager.AppSettings["MainDetails"].ToUpper().Split(','));

      DataSet mBalances = new DataSet();
      mBalances.ReadXml(Server.MapPath("~/App_Data/eLeave.xml"));
      grdRemainingBalance.DataSource = mBalances.Tables[0];
      grdRemainingBalance.DataBind();
   }

   /// <summary>
   /// Handles each row of the remaining-balance grid. The header row must be bound before any data
   /// row, since it sets the column indexes and visibility flags that the data rows reuse.
   /// </summary>
   protected void grdRemainingBalance_RowDataBound(object sender, GridViewRowEventArgs e)
   {
      GridViewRow mGridRow = e.Row;

      // if header
      if (mGridRow.RowType == DataControlRowType.Header)
      {
         // Looks up each leave type's column position in this header row, and keeps it in a field
         // so the data rows that follow use the same indexes.
         pRemainingVL = GetColumnIndex("VL", e);
         pRemainingSL = GetColumnIndex("SL", e);
         pRemainingML = GetColumnIndex("ML", e);
         pRemainingPL = GetColumnIndex("PL", e);
         pRemainingSPL = GetColumnIndex("SPL", e);
         pRemainingEMLL = GetColumnIndex("EMLL", e);
         pRemainingMCW = GetColumnIndex("MCW", e);

         // A column is shown only if its trimmed, upper-cased header text is in MainDetails. Case
         // and surrounding spaces in the header therefore don't affect the match.
         RemainingVL = !MainDetails.Contains(mGridRow.Cells[pRemainingVL].Text.Trim().ToUpper()) == true ? false : true;
         RemainingSL = !MainDetails.Contains(mGridRow.Cells[pRemainingSL].Text.Trim().ToUpper()) == true ? false : true;
         RemainingML = !MainDetails.Contains(mGridRow.Cells[pRemainingML].Text.Trim().ToUpper()) == true ? false : true;
         RemainingPL = !MainDetails.Contains(mGridRow.Cells[pRemainingPL].Text.Trim().ToUpper()) == true ? false : true;
         RemainingSPL = !MainDetails.Contains(mGridRow.Cells[pRemainingSPL].Text.Trim().ToUpper()) == true ? false : true;
         RemainingEMLL = !MainDetails.Contains(mGridRow.Cells[pRemainingEMLL].Text.Trim().ToUpper()) == true ? false : true;
         RemainingMCW = !MainDetails.Contains(mGridRow.Cells[pRemainingMCW].Text.Trim().ToUpper()) == true ? false : true;
      }

      // Header and data rows get the same visibility and width, so the header cells stay lined up
      // with the values.
      if (mGridRow.RowType == DataControlRowType.Header || mGridRow.RowType == DataControlRowType.DataRow)
      {
         mGridRow.Cells[pRemainingVL].Visible = RemainingVL;
         mGridRow.Cells[pRemainingSL].Visible = RemainingSL;
         mGridRow.Cells[pRemainingML].Visible = RemainingML;
         mGridRow.Cells[pRemainingPL].Visible = RemainingPL;
         mGridRow.Cells[pRemainingSPL].Visible = RemainingSPL;
         mGridRow.Cells[pRemainingEMLL].Visible = RemainingEMLL;
         mGridRow.Cells[pRemainingMCW].Visible = RemainingMCW;

         mGridRow.Cells[pRemainingVL].Width = 60;
         mGridRow.Cells[pRemainingSL].Width = 60;
         mGridRow.Cells[pRemainingML].Width = 60;
         mGridRow.Cells[pRemainingPL].Width = 60;
         mGridRow.Cells[pRemainingSPL].Width = 60;
         mGridRow.Cells[pRemainingEMLL].Width = 60;
         mGridRow.Cells[pRemainingMCW].Width = 60;
      }
   }

   /// <summary>
   /// Returns the index of the cell of the header row whose trimmed, upper-cased text is the given
   /// leave type, or -1 when there is none.
   /// </summary>
   private int GetColumnIndex(string pLeaveType, GridViewRowEventArgs e)
   {
      for (int i = 0; i < e.Row.Cells.Count; i++)
      {
         if (e.Row.Cells[i].Text.Trim().ToUpper() == pLeaveType)
         {
            return i;
         }
      }
      return -1;
   }
}
