/*
 * Tree node for a ModuleFileAssembly that can be opened, is edited through
 * ModuleFileAssemblyProperties and shows the assembly's Name with image index 15.
 */
using System;
using ZENTALIO.Core.Base;
using ZENTALIO.Core.Project;

namespace ZENTALIO.TournamentTree
{
    public class ModuleFileAssemblyNode : CustomNode
    {
        #region Constructors
        public ModuleFileAssemblyNode(ModuleFileAssembly value, ObserverControl observer)
            : base(value, observer)
        {
        }
        #endregion Constructors

        #region GetPropertiesType
        protected override Type GetPropertiesType()
        {
            return typeof(ModuleFileAssemblyProperties);
        }
        #endregion GetPropertiesType

        #region CanOpen
        protected override bool GetCanOpen()
        {
            return true;
        }
        #endregion CanOpen

        #region Свойства
        /// <summary>
        /// Typed view of the base target; a target of any other type makes the cast throw.
        /// </summary>
        private ModuleFileAssembly Target
        {
            get
            {
                return (ModuleFileAssembly)base.Target;
            }
        }
        #endregion Свойства

        #region Update
        protected override void Update()
        {
            base.Update();
            // With no target, Text and image stay as the base Update left them.
            if (Target != null)
            {
                Text = Target.Name;
                SetImageIndex(15);
            }
        }
        #endregion Update
    }
}
