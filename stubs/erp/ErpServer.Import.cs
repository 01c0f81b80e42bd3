// Stand-in for the maker's ERP SOA server: data import from Excel (ImporterAction and the import actions).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using Npgsql;
using Xparts.QPYun.Contract.Data;

namespace ErpStandIn
{
    public static partial class ErpServer
    {
        // The import types as the client's menu reads them -> "menus": [{text, childs: [{text, value}]}].
        [Action("ImporterAction.MenuList")]
        private static ResponsePacket ImportMenuList(RequestPacket request, int rentId)
        {
            var types = Query("SELECT grouptext, text, action FROM import_types ORDER BY sort").Rows.Cast<DataRow>();
            var menus = types.GroupBy(r => (string)r["grouptext"]).Select(g => new
            {
                text = g.Key,
                childs = g.Select(r => new { text = (string)r["text"], value = (string)r["action"] })
            });
            return Ok("menus", JsonConvert.SerializeObject(menus));
        }

        // The column rules of one import action -> "columns": [{Name, Field, Required, VerificationCode}].
        [Action("ImporterAction.FiledList")]
        private static ResponsePacket ImportFieldList(RequestPacket request, int rentId)
        {
            var rules = ImportRules(Str(request, "action"));
            if (rules.Rows.Count == 0)
            {
                return new ResponsePacket(0, "导入类型不存在: " + Str(request, "action"));
            }
            return Ok("columns", JsonConvert.SerializeObject(rules.Rows.Cast<DataRow>().Select(r => new
            {
                Name = r["name"],
                Field = r["field"],
                Required = r["required"],
                VerificationCode = r["verificationcode"]
            })));
        }

        // An import action: checks each row of "datas" ([{rownum, <field>: value}]) against the rules of its
        // type, inserts the good rows into the type's table -> "result": {rownum: "ok" | error}.
        [Action("ImporterAction.ImportParts")]
        [Action("ImporterAction.ImportCars")]
        private static ResponsePacket ImportRows(RequestPacket request, int rentId)
        {
            var target = Query("SELECT target FROM import_types WHERE action = @p0", request.Action).Rows[0]["target"];
            var rules = ImportRules(request.Action).Rows.Cast<DataRow>().ToList();
            var sql = "INSERT INTO " + target + " (rentid, chainid, userid, "
                + string.Join(", ", rules.Select(r => r["field"])) + ") VALUES (@p0, @p1, @p2, "
                + string.Join(", ", rules.Select((r, i) => "@p" + (i + 3))) + ")";
            var result = new Dictionary<string, string>();
            foreach (var row in JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(Str(request, "datas")))
            {
                var args = new List<object> { Int(request, "rentId"), Int(request, "chainId"), Int(request, "userId") };
                var error = "";
                foreach (var rule in rules)
                {
                    string text;
                    row.TryGetValue((string)rule["field"], out text);
                    object value;
                    error += ImportValue(rule, (text ?? "").Trim(), out value);
                    args.Add(value);
                }
                if (error.Length == 0)
                {
                    try
                    {
                        Execute(sql, args.ToArray());
                        error = "ok";
                    }
                    catch (PostgresException ex) when (ex.SqlState == "23505")
                    {
                        error = "记录已存在;";
                    }
                }
                result[row["rownum"]] = error;
            }
            return Ok("result", JsonConvert.SerializeObject(result));
        }

        // Writes the record of one import run.
        [Action("ImporterAction.InsertImportRecord")]
        private static ResponsePacket InsertImportRecord(RequestPacket request, int rentId)
        {
            Execute("INSERT INTO import_records (rentid, chainid, zenberexid, userid, title, total, successcount)"
                + " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                Int(request, "rentId"), Int(request, "chainId"), Int(request, "zenberexId"), Int(request, "userId"),
                Str(request, "title"), Int(request, "total"), Int(request, "successCount"));
            return new ResponsePacket(1, "操作成功");
        }

        private static DataTable ImportRules(string action)
        {
            return Query("SELECT name, field, required, verificationcode FROM import_columns WHERE action = @p0"
                + " ORDER BY sort", action);
        }

        // Checks one value against its rule (the client's messages) and gives it in the column's type.
        private static string ImportValue(DataRow rule, string text, out object value)
        {
            value = null;
            if (text.Length == 0)
            {
                return (bool)rule["required"] ? rule["name"] + "不能为空;" : "";
            }
            int integer;
            decimal number;
            DateTime date;
            switch ((int)rule["verificationcode"])
            {
                case 0:
                    value = int.TryParse(text, out integer) ? (object)integer : null;
                    return value == null ? rule["name"] + "不是整数;" : "";
                case 1:
                    value = decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out number)
                        ? (object)number : null;
                    return value == null ? rule["name"] + "不是有效数字;" : "";
                case 3:
                    value = DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                        ? (object)date : null;
                    return value == null ? rule["name"] + "不是有效时间;" : "";
                default:
                    value = text;
                    return "";
            }
        }
    }
}
