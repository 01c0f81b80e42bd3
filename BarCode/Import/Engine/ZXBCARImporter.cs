/*
 * Declares the column rules for the vehicle record import: each ColumnRule ties a spreadsheet
 * header to a target field, says whether a value is required and names the check applied to it. It
 * also sets the base importer's server page size to 10.
 */
using System.Collections.Generic;

namespace BarCode.Import.Engine
{
    /// <summary>
    /// 车辆档案导入
    /// </summary>
    public class ZXBCARImporter : AbsImporter
    {
        /// <summary>
        /// Replaces the page size AbsImporter would otherwise use; the value is consumed by the
        /// base class.
        /// </summary>
        protected override int ServerPageSize => 10;

        /// <summary>
        /// The 18 rules mark five fields as required: platenumber, custname, linkname, linkmobile
        /// and custmobile. The other 13 may be left empty. The purchase date buydate and the
        /// insurance start date begindate use the Dates check, and every other column uses String.
        /// </summary>
        protected override List<ColumnRule> ImporterColumns
        {
            get
            {
                List<ColumnRule> list = new List<ColumnRule>() {
                    new ColumnRule() { Name="档案号",Field="sercode",Required=false,VerificationCode= ColumnRuleCode.String},
                    new ColumnRule() { Name="车牌号",Field="platenumber",Required=true,VerificationCode= ColumnRuleCode.String},
                    new ColumnRule() { Name="VIN码",Field="vin",Required=false,VerificationCode= ColumnRuleCode.String},
                    new ColumnRule() { Name="车型",Field="bullet",Required=false,VerificationCode= ColumnRuleCode.String},
                    new ColumnRule() { Name="颜色",Field="color",Required=false,VerificationCode= ColumnRuleCode.String},
                    new ColumnRule() { Name="品牌",Field="brand",Required=false,VerificationCode= ColumnRuleCode.String},
                    new ColumnRule() { Name="发动机号",Field="enginecode",Required=false,VerificationCode= ColumnRuleCode.String},
                    new ColumnRule() { Name="底盘号",Field="chassiscode",Required=false,VerificationCode= ColumnRuleCode.String},
                    new ColumnRule() { Name="变速箱号",Field="speedchangetype",Required=false,VerificationCode= ColumnRuleCode.String},
                    new ColumnRule() { Name="购车日期",Field="buydate",Required=false,VerificationCode= ColumnRuleCode.Dates},
                    new ColumnRule() { Name="车主",Field="custname",Required=true,VerificationCode= ColumnRuleCode.String},
                    new ColumnRule() { Name="联系人",Field="linkname",Required=true,VerificationCode= ColumnRuleCode.String},
                    new ColumnRule() { Name="联系人电话",Field="linkmobile",Required=true,VerificationCode= ColumnRuleCode.String},
                    new ColumnRule() { Name="车主手机",Field="custmobile",Required=true,VerificationCode= ColumnRuleCode.String},
                    
                    new ColumnRule() { Name="保险公司",Field="safecompanyname",Required=false,VerificationCode= ColumnRuleCode.String},
                    new ColumnRule() { Name="保险日期",Field="begindate",Required=false,VerificationCode= ColumnRuleCode.Dates},
                    new ColumnRule() { Name="保险到期",Field="enddate",Required=false,VerificationCode= ColumnRuleCode.String},  
                    new ColumnRule() { Name="备注",Field="remark",Required=false,VerificationCode= ColumnRuleCode.String},
                   
                    };
                // A new list is built on each get, so a caller that edits the returned list does
                // not change what the next get returns.
                return list;
            }
        }
    }
}
