/*
 * Base for presenters whose Dispose only detaches the event handlers that subclasses attach
 * through the virtual hooks.
 */
namespace FunctionManagement.Presentation.UI.Wizard.Presenter
{
  public abstract class PresenterBase : System.IDisposable
  {
    protected PresenterBase() { }

    protected virtual void AttachEventHandlers() { }

    protected virtual void DettachEventHandlers() { }

    public void Dispose()
    {
      DettachEventHandlers();
    }
  }
}
