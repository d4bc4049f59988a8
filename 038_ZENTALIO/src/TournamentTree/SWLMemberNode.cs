/*
 * Shows one SWL member in the tree by its callsign, with an icon chosen by whether the member
 * exists in tournament storage.
 */
using ZENTALIO.Core.Project;

namespace ZENTALIO.TournamentTree
{
    public class SWLMemberNode : 
        CustomNode
    {
        public SWLMemberNode(SWLMember value, ObserverControl observer)
            : base(value, observer)
        {
        }

        protected override System.Type GetPropertiesType()
        {
            return typeof(SWLMemberProperties);
        }

        SWLMember Target
        {
            get
            {
                // Casts the base target, which is the SWLMember passed to the constructor.
                return (SWLMember)base.Target;
            }
        }

        protected override bool GetCanOpen()
        {
            return true;
        }	

        protected override void Update()
        {
            // Runs the base update first, then sets the text and icon.
            base.Update();

            if (Target != null)
            {
                Text = Target.Callsign;
                
                // Image 4 is used when storage has the member, and image 10 when it does not.
                if(Core.Storage.TournamentStorage.ItemExists(Target))
                {
                    SetImageIndex(4);
                }
                else
                {
                    SetImageIndex(10);
                }
            }
        }
    }
}
