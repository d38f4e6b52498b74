/*
 * Wraps one page of T in Data with its paging figures; FrmBuy deserialises its JSON as
 * PageNavigate<List<PayOrderList>>.
 */
namespace JalriMex.Model
{
    public class PageNavigate<T>
    {
        public T Data { get; set; }
        public object Total { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public int PageCount { get; set; }
        public int TotalCount { get; set; }
    }
}
