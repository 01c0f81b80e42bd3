/*
 * Page sizes for paging; each member's value equals the size in its name.
 */
namespace BarCode
{
    /// <summary>
    /// 每页条数
    /// </summary>
    public enum PageSizeRange
    {
        PageSize30 = 30,

        PageSize50 = 50,

        PageSize100 = 100,
    }
}
