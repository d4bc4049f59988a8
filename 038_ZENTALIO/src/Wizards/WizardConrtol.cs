/*
 * Drives a wizard inside a user control. A stack of scenes records the path taken, and the
 * scenario picks each next scene from the current one. Whenever the top of the stack changes, a
 * new frame of that scene's FrameType is created, shown, loaded and focused, and then FrameChanged
 * fires. Initialize must run first, because every query peeks at the stack. Next validates and
 * applies the current frame before it moves forward, while Prev simply pops without applying.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZENTALIO.Wizards
{
    public class WizardConrtol : UserControl, IWizardController
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "WizardConrtol";
            this.Size = new System.Drawing.Size(365, 267);
            this.ResumeLayout(false);
        }

        public WizardConrtol()
        {
            InitializeComponent();
        }

        private IWizardScenario scenario;
        private IWizardFrame currentFrame;
        /// <summary>
        /// The bottom entry is the start scene. Prev never pops below a single entry.
        /// </summary>
        private Stack<IWizardScene> scenes = new Stack<IWizardScene>();
        /// <summary>
        /// Raised with null event args after every frame switch, including a switch to a scene that
        /// has no frame.
        /// </summary>
        public EventHandler FrameChanged;

        /// <summary>
        /// At design time a labelled box replaces the real painting. The width and height are
        /// reduced by 1 so the border stays inside the client area.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.DesignMode)
            {
                Rectangle rect = this.ClientRectangle;
                rect.Width -= 1;
                rect.Height -= 1;
                e.Graphics.FillRectangle(SystemBrushes.ControlLight, rect);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, rect);
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisWord;
                e.Graphics.DrawString(this.GetType().Name, SystemFonts.DefaultFont, SystemBrushes.ControlDarkDark, new RectangleF(rect.X, rect.Y, rect.Width, rect.Height), format);
                return;
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// Clearing the stack discards any earlier path. setCurrentFrame then hides the previous
        /// frame.
        /// </summary>
        public void Initialize(IWizardScenario scenario)
        {
            this.scenario = scenario;
            scenes.Clear();
            scenes.Push(scenario.GetStartScene());
            setCurrentFrame();
        }

        private void fireFrameChanged()
        {
            if (FrameChanged != null)
                FrameChanged(this, null);
        }

        /// <summary>
        /// A new frame instance is created on every visit, so going back with Prev shows a fresh
        /// frame filled by LoadControls instead of the old one. FrameType needs a public
        /// parameterless constructor, as Activator.CreateInstance requires.
        /// </summary>
        private IWizardFrame getFrame(IWizardScene scene)
        {
            if ((scene != null) && (scene.FrameType != null))
            {
                IWizardFrame result = (IWizardFrame)Activator.CreateInstance(scene.FrameType);
                result.Scene = scene;
                result.SetParent(this);
                scene.Frame = result;
                return result;
            }
            else
                return null;
        }

        /// <summary>
        /// The old frame is hidden and detached before the new one is built. If the scene has no
        /// frame type, currentFrame becomes null and Caption returns an empty string.
        /// </summary>
        private void setCurrentFrame()
        {
            if (currentFrame != null)
            {
                currentFrame.SetVisible(false);
                currentFrame.SetParent(null);
            }
            IWizardScene scene = getCurrentScene();
            if (scene != null)
            {
                currentFrame = getFrame(scene);
                if (currentFrame != null)
                {
                    currentFrame.SetVisible(true);
                    currentFrame.LoadControls();
                    currentFrame.Focus();
                }
            }
            fireFrameChanged();
        }

        public void Prev()
        {
            if (CanPrev())
            {
                if (scenes.Count > 1)
                {
                    scenes.Pop();
                    setCurrentFrame();
                }
            }
        }

        /// <summary>
        /// Stack.Peek throws InvalidOperationException when the stack is empty, which is the case
        /// before Initialize.
        /// </summary>
        private IWizardScene getCurrentScene()
        {
            return scenes.Peek();
        }

        private IWizardScene getNextScene()
        {
            IWizardScene scene = getCurrentScene();
            return scene!=null ? scenario.GetNextScene(scene) : null;
        }

        /// <summary>
        /// ApplyControls runs before the scenario is asked for the next scene, so anything the
        /// frame stores is already in place. When the scenario returns null, the values are applied
        /// but the wizard stays on the current scene.
        /// </summary>
        public void Next()
        {
            if (CanNext())
            {
                if (validateControls())
                {
                    applyControls();
                    IWizardScene nextScene = getNextScene();
                    if (nextScene != null)
                    {
                        scenes.Push(nextScene);
                        setCurrentFrame();
                    }
                }
            }
        }

        private bool validateControls()
        {
            if (currentFrame == null)
                return true;
            return currentFrame.ValidateControls();
        }

        private void applyControls()
        {
            if (currentFrame != null)
                currentFrame.ApplyControls();
        }

        /// <summary>
        /// Returns true when there is no current scene. Next then applies nothing and asks no
        /// scenario.
        /// </summary>
        public bool CanNext()
        {
            IWizardScene scene = getCurrentScene();
            return (scene==null) || scene.CanNext;
        }

        /// <summary>
        /// At least two scenes are required, so the start scene can never go back.
        /// </summary>
        public bool CanPrev()
        {
            IWizardScene scene = getCurrentScene();
            return (scene != null) && (scenes.Count > 1) && scene.CanPrev;
        }

        public bool IsRun()
        {
            IWizardScene scene = getCurrentScene();
            return (scene != null) && scene.IsRun;
        }

        public bool IsFinish()
        {
            IWizardScene scene = getCurrentScene();
            return (scene != null) && scene.IsFinish;
        }

        public string Caption
        {
            get 
            {
                return currentFrame != null ? currentFrame.Scene.Caption : String.Empty;
            }
        }

        /// <summary>
        /// Always 0, whatever the stack holds.
        /// </summary>
        public int Index
        {
            get 
            { 
                return 0;
            }
        }

        /// <summary>
        /// Always 0, whatever the stack holds.
        /// </summary>
        public int Count
        {
            get 
            { 
                return 0;
            }
        }
    }
}
