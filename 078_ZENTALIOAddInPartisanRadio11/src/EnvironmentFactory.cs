using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.PartisanRadio11
{
    /// <summary>
    /// Фабрика контестного окружения
    /// </summary>
    public class EnvironmentFactory : DefaultEnvironmentFactory
    {
        /// <summary>
        /// Возвращает параметры действия
        /// </summary>
        protected override System.Type GetActionParamsType()
        {
            // The framework builds its parameters from this type, so the contest settings below
            // get created, edited and saved.
            return typeof(ActionParams);
        }
    }
}
