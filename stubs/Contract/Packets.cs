// Stand-in for the maker's contract library (request/response packets of the SOA service).
// One packet family serves the code; written from its callers only.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Xparts.QPYun.Contract.Data
{
    public class Pager
    {
        public int PageIndex { get; set; } = 1;
        public int PageSize { get; set; } = 20;
    }

    public class PacketParameter
    {
        public string Key { get; set; }
        public object Value { get; set; }
    }

    public class ResultItem
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public static class ResultState
    {
        public const int Success = 1;
    }

    [Serializable]
    public class RequestPacket
    {
        private readonly List<PacketParameter> _parameters = new List<PacketParameter>();

        public RequestPacket() : this("") { }

        public RequestPacket(string action)
        {
            Action = action;
            Pager = new Pager();
        }

        public string Action { get; set; }
        public Pager Pager { get; set; }
        public int Version { get; set; }
        public int ShardId { get; set; }

        public IEnumerable<PacketParameter> Parameteres { get { return _parameters; } }

        public void SetParameter(string key, object value)
        {
            _parameters.Add(new PacketParameter { Key = key, Value = value });
        }

        public PacketParameter GetParameter(string key)
        {
            return _parameters.FirstOrDefault(p => string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase));
        }

        public override string ToString()
        {
            return Action + "(" + string.Join(",", _parameters.Select(p => p.Key + "=" + p.Value)) + ")";
        }
    }

    [Serializable]
    public class ResponsePacket
    {
        public ResponsePacket() { Items = new List<ResultItem>(); }

        public ResponsePacket(int state, string message) : this()
        {
            State = state;
            Message = message;
        }

        public int State { get; set; }
        public string Message { get; set; }
        public List<ResultItem> Items { get; private set; }

        public void SetResultItem(string name, object value)
        {
            Items.RemoveAll(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase));
            Items.Add(new ResultItem { Name = name, Value = value });
        }

        public object GetResultItemValue(string name)
        {
            var item = Items.FirstOrDefault(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase));
            return item == null ? null : item.Value;
        }

        public DataTable GetDataTableItemValue(string name)
        {
            var value = GetResultItemValue(name);
            var set = value as DataSet;
            return set != null && set.Tables.Count > 0 ? set.Tables[0] : value as DataTable;
        }

        public string GetStringItemValue(string name)
        {
            var value = GetResultItemValue(name);
            return value == null ? null : value.ToString();
        }

        public object GetTableItemValue(string item, string column)
        {
            var table = GetDataTableItemValue(item);
            if (table == null || table.Rows.Count == 0 || !table.Columns.Contains(column))
            {
                return null;
            }
            return table.Rows[0][column];
        }

        public override string ToString()
        {
            return State + ":" + Message + "[" + string.Join(",", Items.Select(i => i.Name)) + "]";
        }
    }
}
