/*
 * Condition that approves a diagnose whose runtime type is the given type or a subclass of it.
 */
using System;

namespace ZENTALIO.Core.Diagnostics
{
    public class DiagnoseTypeCondition : IDiagnoseCondition
    {
        Type diagnoseType;

        public DiagnoseTypeCondition(Type type)
        {
            this.diagnoseType = type;
        }

        public static IDiagnoseCondition Create(Type type)
        {
            return new DiagnoseTypeCondition(type);
        }

        private bool sameType(Type diagType, Type type)
        {
            return diagType.Equals(type) || diagType.IsSubclassOf(type);
        }

        /// <summary>
        /// A null diagnose is never approved. IsSubclassOf ignores interfaces, so an interface type
        /// matches no diagnose.
        /// </summary>
        public virtual bool IsApprove(IDiagnose diag)
        {
            if (diag == null)
                return false;
            return sameType(diag.GetType(), diagnoseType);
        }
    }
}
