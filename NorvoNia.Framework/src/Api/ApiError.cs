namespace NorvoNia.Framework.Api
{
    /// <summary>
    /// Api return error model.
    /// </summary>
    public class ApiError: IWithErrorDto
    {
        public ApiError(int code, string message)
        {
            ErrorCode = code;
            ErrorMessage = message;
        }

        public ApiError()
        {
            
        }

        /// <summary>
        /// Код ошибки
        /// </summary>
        public int? ErrorCode { get; set; }

        /// <summary>
        /// сообщение об ошибке
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Веб-страница, где можно узнать больше об этой ошибке
        /// </summary>
        public string ErrorDetails { get; set; }
        
    }
}
