/*
 * An immutable result of a service call: the parameterless constructor means success with an empty
 * message, and the string constructor marks an error and keeps the given text.
 */
namespace CommunicationService
{
   #region telegramm
   //Serviceklasse
   public class ServiceStatus
   {                 
      // No Error
      public ServiceStatus()
      {
			this.error = false;
			this.errorMsg = "";
      }

      // Error occurred
      public ServiceStatus(string errMsg)
      {
			this.error = true;
			this.errorMsg = errMsg;
      }

      // Error property
		private readonly bool error;

		public bool Error
      {
			get { return error; }         
      }

      // ErrorMessage
		private readonly string errorMsg;

		public string ErrorMsg
      {
			get { return errorMsg; }          
      }
   }
   #endregion
}
