/*
 * Outcome values for FindEventArgs: success, file not found, or cancellation.
 */
namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog {
  public enum FindStatus {
    OK,
    FileNotFound,
    Cancel
  }
}
