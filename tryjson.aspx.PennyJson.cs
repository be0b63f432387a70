/*
 * Fills two labels with JSON: one with the pennyNormalJson object returned by VeryFunctions.mytry,
 * the other with a one-item list of PennyJaggedJson whose Name is set here.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Data.SqlClient;
using System.Web.Services;
using System.Web.Script.Serialization;

public partial class tryjson : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        pennyNormalJson objPNJ = new pennyNormalJson();
        VeryFunctions objVF = new VeryFunctions();
        PennyJsonStrings objPjs = new PennyJsonStrings();
        objPNJ = objVF.mytry();

        JavaScriptSerializer js = new JavaScriptSerializer();
        lblJson.Text = js.Serialize(objPNJ);


        PennyJaggedJson objPJJ = new PennyJaggedJson();
        List<PennyJaggedJson> objPJJL = new List<PennyJaggedJson>();
        objPJJ.Name = "NameJagged";
        objPJJL.Add(objPJJ);

        JavaScriptSerializer js2 = new JavaScriptSerializer();
        // Because a list is serialized, the label shows a JSON array holding one object rather
        // than a bare object.
        lbl2.Text = js2.Serialize(objPJJL);
    }
}
