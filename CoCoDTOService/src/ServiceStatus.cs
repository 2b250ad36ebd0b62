/*
 * Carries a call's outcome: the parameterless constructor means success with an empty message, the
 * string constructor always means error; neither value changes afterwards.
 */
namespace CoCoDTOService {
    public class ServiceStatus {
        private readonly bool error;
        private readonly string errorMsg;

        public ServiceStatus() {
            this.error = false;
            this.errorMsg = "";
        }

        public ServiceStatus(string errMsg) {
            this.error = true;
            this.errorMsg = errMsg;
        }
     
        public bool Error {
            get { return error; }
        }

        public string ErrorMsg {
            get { return errorMsg; }
        }
    }
}
