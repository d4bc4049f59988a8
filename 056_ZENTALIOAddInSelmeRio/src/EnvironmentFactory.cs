/*
 * Gives the default environment factory this add-in's ActionParams type, which the Referee later
 * casts Site.ActionParams to.
 */
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.SelmeRio
{

  public class EnvironmentFactory : DefaultEnvironmentFactory
  {

    #region DefaultEnvironmentFactory overrides

    protected override System.Type GetActionParamsType()
    {
      return typeof(ActionParams);
    }

    #endregion // DefaultEnvironmentFactory overrides

  } // EnvironmentFactory

}
