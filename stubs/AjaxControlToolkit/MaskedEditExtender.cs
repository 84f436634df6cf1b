// Stand-in for AjaxControlToolkit.MaskedEditExtender: limits what can be typed into the target text
// box to its Mask. Mask characters: 9 digit, L letter, $ letter or space, C a character of Filtered,
// A letter or Filtered, N digit or Filtered, ? any; x{n} repeats x n times; \x and every other
// character stand for themselves and are inserted as typed. The value the server sends is left as it is.
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace AjaxControlToolkit
{
    public enum MaskedEditType
    {
        None,
        Date,
        Number,
        Time,
        DateTime
    }

    public class MaskedEditExtender : ExtenderBase
    {
        public string Mask
        {
            get { return (string)ViewState["Mask"] ?? string.Empty; }
            set { ViewState["Mask"] = value; }
        }

        public MaskedEditType MaskType
        {
            get { object o = ViewState["MaskType"]; return o == null ? MaskedEditType.None : (MaskedEditType)o; }
            set { ViewState["MaskType"] = value; }
        }

        public string Filtered
        {
            get { return (string)ViewState["Filtered"] ?? string.Empty; }
            set { ViewState["Filtered"] = value; }
        }

        // Accepted from markup; typing is filtered as it happens, no prompt characters are shown.
        public string PromptCharacter { get; set; }
        public bool ClearMaskOnLostFocus { get; set; }
        public bool AutoComplete { get; set; }
        public bool ErrorTooltipEnabled { get; set; }
        public bool ClearTextOnInvalid { get; set; }
        public string CultureName { get; set; }
        public string OnFocusCssClass { get; set; }
        public string OnInvalidCssClass { get; set; }

        // The mask with every x{n} written out.
        private string ExpandedMask
        {
            get
            {
                return Regex.Replace(Mask, @"(\\?.)\{(\d+)\}", m =>
                {
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < int.Parse(m.Groups[2].Value); i++)
                    {
                        sb.Append(m.Groups[1].Value);
                    }
                    return sb.ToString();
                });
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (!Enabled || Mask.Length == 0)
            {
                return;
            }
            StringBuilder s = new StringBuilder();
            s.Append("(function(){");
            s.Append("var t=document.getElementById(").Append(JsString(ResolveClientID(TargetControlID))).Append(");if(!t)return;");
            s.Append("var m=").Append(JsString(ExpandedMask)).Append(",f=").Append(JsString(Filtered)).Append(";");
            s.Append("var p=[];for(var i=0;i<m.length;i++){if(m.charAt(i)=='\\\\'&&i+1<m.length){p.push({l:m.charAt(++i)});}");
            s.Append("else if('9L$CAN?'.indexOf(m.charAt(i))>=0){p.push({k:m.charAt(i)});}else{p.push({l:m.charAt(i)});}}");
            s.Append("function ok(k,c){var d=c>='0'&&c<='9',a=c.toLowerCase()!=c.toUpperCase(),x=f.indexOf(c)>=0;");
            s.Append("switch(k){case '9':return d;case 'L':return a;case '$':return a||c==' ';case 'C':return x;");
            s.Append("case 'A':return a||x;case 'N':return d||x;default:return true;}}");
            s.Append("function fix(){var v=t.value,o='',j=0;for(var i=0;i<p.length&&j<v.length;i++){");
            s.Append("if(p[i].l!==undefined){o+=p[i].l;if(v.charAt(j)==p[i].l)j++;continue;}");
            s.Append("while(j<v.length&&!ok(p[i].k,v.charAt(j)))j++;if(j>=v.length)break;o+=v.charAt(j++);}");
            s.Append("if(o!=v)t.value=o;}");
            s.Append("t.maxLength=p.length;t.oninput=fix;t.onchange=fix;");
            s.Append("})();");
            RegisterStartupScript(s.ToString());
        }
    }
}
