namespace Types.OnlineSecure
{
    /// <summary>
    /// The exception report under the name the online exceptions use; CustomExceptions.ExceptionData
    /// builds it.
    /// </summary>
    public class ExceptionData : CustomExceptions.ExceptionData
    {
        public ExceptionData(System.Exception e) : base(e)
        {
        }
    }
}
