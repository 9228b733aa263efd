/*
 * Handles the quick-design part of the yasuo form by turning text box and combo box entries into
 * the shared numeric fields d, dm, n, t, a, b and x2. It then gets a new document from
 * AllData.NewDoc and passes it to one build method chosen by the selected option text. One button
 * handler covers the yk controls and another covers the jk controls. GetDrawing follows the same
 * steps after calling jisuan1, then inserts a report file. The fields are shared form state, so
 * each build method sees whatever the last handler stored, and each drawing path returns at once
 * when AllData.iSwApp is null.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Interop.Office.Core;
using SolidWorks.Interop.sldworks;

namespace SpringDesign
{
internal partial class yasuo : Form
{
    /// <summary>
    /// Rebuilds the ykntt choices whenever the ykdbtt selection changes. The three option texts
    /// tested here get a list with only whole and half values. Any other text gets the longer list,
    /// which also has the quarter steps 2.25 through 4.75. Clear runs first so entries never pile
    /// up, and both branches set the text to 3.5.
    /// </summary>
    private void ykdbtt_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (this.ykdbtt.Text == "端部并紧不磨平，支撑圈为1圈" || this.ykdbtt.Text == "端部并紧磨平，支撑圈为1圈" || this.ykdbtt.Text == "端部并紧磨平，支撑圈为1.25圈")
        {
            this.ykntt.Items.Clear();
            this.ykntt.Items.Add("2");
            this.ykntt.Items.Add("2.5");
            this.ykntt.Items.Add("3");
            this.ykntt.Items.Add("3.5");
            this.ykntt.Items.Add("4");
            this.ykntt.Items.Add("4.5");
            this.ykntt.Items.Add("5");
            this.ykntt.Items.Add("5.5");
            this.ykntt.Items.Add("6");
            this.ykntt.Items.Add("6.5");
            this.ykntt.Items.Add("7");
            this.ykntt.Items.Add("7.5");
            this.ykntt.Items.Add("8");
            this.ykntt.Items.Add("8.5");
            this.ykntt.Items.Add("9");
            this.ykntt.Items.Add("9.5");
            this.ykntt.Items.Add("10");
            this.ykntt.Items.Add("10.5");
            this.ykntt.Items.Add("11.5");
            this.ykntt.Items.Add("12.5");
            this.ykntt.Items.Add("13.5");
            this.ykntt.Items.Add("14.5");
            this.ykntt.Items.Add("15");
            this.ykntt.Items.Add("16");
            this.ykntt.Items.Add("18");
            this.ykntt.Items.Add("20");
            this.ykntt.Items.Add("22");
            this.ykntt.Items.Add("25");
            this.ykntt.Items.Add("28");
            this.ykntt.Items.Add("30");
            this.ykntt.Text = "3.5";
        }
        else
        {
            this.ykntt.Items.Clear();
            this.ykntt.Items.Add("2");
            this.ykntt.Items.Add("2.25");
            this.ykntt.Items.Add("2.5");
            this.ykntt.Items.Add("2.75");
            this.ykntt.Items.Add("3");
            this.ykntt.Items.Add("3.25");
            this.ykntt.Items.Add("3.5");
            this.ykntt.Items.Add("3.75");
            this.ykntt.Items.Add("4");
            this.ykntt.Items.Add("4.25");
            this.ykntt.Items.Add("4.5");
            this.ykntt.Items.Add("4.75");
            this.ykntt.Items.Add("5");
            this.ykntt.Items.Add("5.5");
            this.ykntt.Items.Add("6");
            this.ykntt.Items.Add("6.5");
            this.ykntt.Items.Add("7");
            this.ykntt.Items.Add("7.5");
            this.ykntt.Items.Add("8");
            this.ykntt.Items.Add("8.5");
            this.ykntt.Items.Add("9");
            this.ykntt.Items.Add("9.5");
            this.ykntt.Items.Add("10");
            this.ykntt.Items.Add("10.5");
            this.ykntt.Items.Add("11.5");
            this.ykntt.Items.Add("12.5");
            this.ykntt.Items.Add("13.5");
            this.ykntt.Items.Add("14.5");
            this.ykntt.Items.Add("15");
            this.ykntt.Items.Add("16");
            this.ykntt.Items.Add("18");
            this.ykntt.Items.Add("20");
            this.ykntt.Items.Add("22");
            this.ykntt.Items.Add("25");
            this.ykntt.Items.Add("28");
            this.ykntt.Items.Add("30");
            this.ykntt.Text = "3.5";
        }
    }

    private void button4_Click_1(object sender, EventArgs e)
    {
        if (AllData.iSwApp == null)
            return;
        if (this.ykdm2tt.Text == "" || this.ykdm2tt.Text == "-")
            return;
        if (this.ykdtt.Text == "" || this.ykdtt.Text == "-")
            return;
        if(this.ykttt.ReadOnly)
        if (this.ykhm0tt.Text == "" || this.ykhm0tt.Text == "-")
            return;
        if (this.ykntt.Text == "" || this.ykntt.Text == "-")
            return;
        if (this.ykttt.ReadOnly==false)
        if (this.ykttt.Text == "" || this.ykttt.Text == "-")
            return;
        this.xxx1 = this.ykntt.Text;
        // x2 is Math.PI only for the listed half values from 2.5 to 14.5, and values such as 3,
        // 2.25 or 15 give 0.0. The match is on the exact text, so 3.50 also gives 0.0.
        switch (this.xxx1)
        {
            case "2.5":
                this.x2 = Math.PI;
                break;
            case "3.5":
                this.x2 = Math.PI;
                break;
            case "4.5":
                this.x2 = Math.PI;
                break;
            case "5.5":
                this.x2 = Math.PI;
                break;
            case "6.5":
                this.x2 = Math.PI;
                break;
            case "7.5":
                this.x2 = Math.PI;
                break;
            case "8.5":
                this.x2 = Math.PI;
                break;
            case "9.5":
                this.x2 = Math.PI;
                break;
            case "10.5":
                this.x2 = Math.PI;
                break;
            case "11.5":
                this.x2 = Math.PI;
                break;
            case "12.5":
                this.x2 = Math.PI;
                break;
            case "13.5":
                this.x2 = Math.PI;
                break;
            case "14.5":
                this.x2 = Math.PI;
                break;
            default:
                this.x2 = 0.0;
                break;
        }

            // The document is created before any text is parsed, so a parse error below comes
            // after NewDoc has already been called.
            IModelDoc2 _doc = AllData.NewDoc(true, true,"");
            this.d = Convert.ToDouble(this.ykdtt.Text);
            // dm is the ykdm2tt value less the ykdtt value, so 20 and 2 give 18.
            this.dm = Convert.ToDouble(this.ykdm2tt.Text) - Convert.ToDouble(this.ykdtt.Text);
            this.n = Convert.ToDouble(this.ykntt.Text);
            // When ykttt is editable, its value is used as t. Otherwise t is derived from ykhm0tt,
            // ykdtt and ykntt by the formula for the ykdbtt option, so with the 1.5 multiplier,
            // 50, 2 and 10 give (50 - 3) / 10 = 4.7. If the option text matches none of the six, t
            // keeps its previous value. An n of 0 gives infinity rather than an exception, since
            // the division is on doubles.
            if (this.ykttt.ReadOnly == false)
            {
                this.t = Convert.ToDouble(this.ykttt.Text);
            }
            else
            {
                if (this.ykdbtt.Text == "端部不并紧不磨平")
                    this.t = (Convert.ToDouble(this.ykhm0tt.Text) - Convert.ToDouble(this.ykdtt.Text)) / Convert.ToDouble(this.ykntt.Text);
                else if (this.ykdbtt.Text == "端部不并紧磨平0.25圈")
                    this.t = Convert.ToDouble(this.ykhm0tt.Text) / Convert.ToDouble(this.ykntt.Text);
                else if (this.ykdbtt.Text == "端部并紧不磨平，支撑圈为1圈")
                    this.t = (Convert.ToDouble(this.ykhm0tt.Text) - 3 * Convert.ToDouble(this.ykdtt.Text)) / Convert.ToDouble(this.ykntt.Text);
                else if (this.ykdbtt.Text == "端部不并紧磨平，支撑圈为0.75圈")
                    this.t = (Convert.ToDouble(this.ykhm0tt.Text) - Convert.ToDouble(this.ykdtt.Text)) / Convert.ToDouble(this.ykntt.Text);
                else if (this.ykdbtt.Text == "端部并紧磨平，支撑圈为1圈")
                    this.t = (Convert.ToDouble(this.ykhm0tt.Text) - 1.5 * Convert.ToDouble(this.ykdtt.Text)) / Convert.ToDouble(this.ykntt.Text);
                else if (this.ykdbtt.Text == "端部并紧磨平，支撑圈为1.25圈")
                    this.t = (Convert.ToDouble(this.ykhm0tt.Text) - 2 * Convert.ToDouble(this.ykdtt.Text)) / Convert.ToDouble(this.ykntt.Text);
            }
            // Both sources of t are scaled down by 1000 here, so 4.7 becomes 0.0047 before the
            // build method runs.
            this.t = this.t / 1000.0;
            this.xx.Text = this.ykxxtt.Text;
            // One build method runs for each of the six known option texts, and any other text
            // leaves the new document with nothing built.
            if (this.ykdbtt.Text == "端部不并紧不磨平")
               bubingjinbumoping(_doc);
           else if(this.ykdbtt.Text == "端部不并紧磨平0.25圈")
               bubingjinmoping025(_doc);
           else if(this.ykdbtt.Text == "端部并紧不磨平，支撑圈为1圈")
               bingjinbumoping1(_doc);
           else if(this.ykdbtt.Text == "端部不并紧磨平，支撑圈为0.75圈")
              bubingjinmoping075(_doc);
           else if(this.ykdbtt.Text=="端部并紧磨平，支撑圈为1圈")
              bingjinmoping1(_doc);
            else   if(this.ykdbtt.Text=="端部并紧磨平，支撑圈为1.25圈")
              bingjinmoping125(_doc);
            
    }

    /// <summary>
    /// Follows the same flow as the yk handler, but for the jk controls. It parses a and b instead
    /// of d, takes dm as jkdm2tt less jkatt, and knows two option texts instead of six. Which of
    /// jkhm0tt and jkttt is required follows jkttt.ReadOnly, which checkBox2 sets.
    /// </summary>
    private void button5_Click(object sender, EventArgs e)
    {
        if (AllData.iSwApp == null)
            return;
        if (this.jkdm2tt.Text == "" || this.jkdm2tt.Text == "-")
            return;
        if (this.jkatt.Text == "" || this.jkatt.Text == "-")
            return;
        if (this.jkbtt.Text == "" || this.jkbtt.Text == "-")
            return;
        if (this.jkttt.ReadOnly)
        if (this.jkhm0tt.Text == "" || this.jkhm0tt.Text == "-")
            return;
        if (this.jkntt.Text == "" || this.jkntt.Text == "-")
            return;
        if (this.jkttt.ReadOnly==false)
        if (this.jkttt.Text == "" || this.jkttt.Text == "-")
            return;
        this.b = Convert.ToDouble(this.jkbtt.Text);
        this.a = Convert.ToDouble(this.jkatt.Text);
        this.dm = Convert.ToDouble(this.jkdm2tt.Text) - Convert.ToDouble(this.jkatt.Text);
        this.n = Convert.ToDouble(this.jkntt.Text);
        // When t is derived, b is the multiplied value, so 60, 4 and 8 with the 1.5 option give
        // (60 - 6) / 8 = 6.75.
        if (this.jkttt.ReadOnly==false)
        {
            this.t = Convert.ToDouble(this.jkttt.Text);
        }
        else
        {
            if (this.jkdbtt.Text == "端部并紧、磨平，支撑圈为1圈")
                this.t = (Convert.ToDouble(this.jkhm0tt.Text) - 1.5 * Convert.ToDouble(this.jkbtt.Text)) / Convert.ToDouble(this.jkntt.Text);
            else if (this.jkdbtt.Text == "端部并紧、不磨平，支撑圈为1圈")
                this.t = (Convert.ToDouble(this.jkhm0tt.Text) - 3 * Convert.ToDouble(this.jkbtt.Text)) / Convert.ToDouble(this.jkntt.Text);
        }
        this.t = this.t / 1000.0;
        this.jxx.Text = this.jkxxtt.Text;
        // x2 is always 0.0 on this path, whatever the jkntt value.
        this.x2 = 0.0;
        // Here the document is created only after all parsing has succeeded.
        IModelDoc2 _doc = AllData.NewDoc(true, true,"");
      if(this.jkdbtt.Text=="端部并紧、磨平，支撑圈为1圈")
          bingjinmoping(_doc);
      else if(this.jkdbtt.Text=="端部并紧、不磨平，支撑圈为1圈")
          bingjinbumoping(_doc);
    }

    /// <summary>
    /// Keeps exactly one of jkhm0tt and jkttt editable. Unchecked makes jkttt editable so t is
    /// typed in, and checked makes jkhm0tt editable so button5_Click derives t from it.
    /// </summary>
    private void checkBox2_CheckedChanged(object sender, EventArgs e)
    {
        if (this.checkBox2.Checked == false)
        {
            this.jkhm0tt.ReadOnly = true;
            this.jkttt.ReadOnly = false;
        }
        else
        {
            this.jkhm0tt.ReadOnly = false;
            this.jkttt.ReadOnly = true;
        }

    }

    /// <summary>
    /// Draws from the form's current fields after calling jisuan1, choosing the build method from
    /// db rather than ykdbtt, then inserts a report file into the document.
    /// </summary>
    public void GetDrawing()
    {
        if (AllData.iSwApp == null)
            return;
        jisuan1();
        // t as it stands after jisuan1 is scaled down by 1000, as in the button handlers.
        this.t = this.t / 1000.0;
        // n is turned back into text so the same x2 match can be reused: 3.5 becomes "3.5" and
        // gives Math.PI, while 3.0 becomes "3" and gives 0.0. double.ToString follows the current
        // culture, so a comma decimal separator yields "3,5", which matches no case.
        this.xxx1 = this.n.ToString();

        switch (this.xxx1)
        {
            case "2.5":
                this.x2 = Math.PI;
                break;
            case "3.5":
                this.x2 = Math.PI;
                break;
            case "4.5":
                this.x2 = Math.PI;
                break;
            case "5.5":
                this.x2 = Math.PI;
                break;
            case "6.5":
                this.x2 = Math.PI;
                break;
            case "7.5":
                this.x2 = Math.PI;
                break;
            case "8.5":
                this.x2 = Math.PI;
                break;
            case "9.5":
                this.x2 = Math.PI;
                break;
            case "10.5":
                this.x2 = Math.PI;
                break;
            case "11.5":
                this.x2 = Math.PI;
                break;
            case "12.5":
                this.x2 = Math.PI;
                break;
            case "13.5":
                this.x2 = Math.PI;
                break;
            case "14.5":
                this.x2 = Math.PI;
                break;
            default:
                this.x2 = 0.0;
                break;
        }

            IModelDoc2 _doc = AllData.NewDoc(true, true,"");
            if (this.db.Text == "端部不并紧不磨平")
                bubingjinbumoping(_doc);
            else if (this.db.Text == "端部不并紧磨平0.25圈")
                bubingjinmoping025(_doc);
            else if (this.db.Text == "端部并紧不磨平，支撑圈为1圈")
                bingjinbumoping1(_doc);
            else if (this.db.Text == "端部不并紧磨平，支撑圈为0.75圈")
                bubingjinmoping075(_doc);
            else if (this.db.Text == "端部并紧磨平，支撑圈为1圈")
                bingjinmoping1(_doc);
            else if (this.db.Text == "端部并紧磨平，支撑圈为1.25圈")
                bingjinmoping125(_doc);
         
            // inserttxt is true only around the button1_Click call and the insert, and it is reset
            // afterwards. The call passes a null sender and null arguments, and report.txt is read
            // from RENLADOR\Spring under AllData.StartUpPath after that call returns.
            this.inserttxt = true;
            this.button1_Click((object)null, (EventArgs)null);
            _doc.InsertObjectFromFile(AllData.StartUpPath + "\\RENLADOR\\Spring\\report.txt", false, 0.0, 0.0, 0.0);
            this.inserttxt = false;
        
    }

    /// <summary>
    /// The components container is disposed only when disposing is true, while base.Dispose runs in
    /// both cases.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
            this.components.Dispose();
        base.Dispose(disposing);
    }
}
}
