namespace Model
{
    public class GwOp
    {
        public int OpID { get; set; }
        public string OpName { get; set; }
    }
}
