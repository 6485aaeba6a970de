/*
 * Base user control for views that shows where a validation rule failed. A presenter assigned
 * through Presenter is wired into the DataBindingComponent as model provider. The load handler
 * sends it a ready callback, and the first paint sends a first-activation callback. SetFocus takes
 * a binding name and property path and walks the child controls in tab order to find the control
 * bound to the longest matching prefix of that path. It focuses that control and frames it with
 * four HilightFrame strips colored by severity. For grids it builds an indexed path into the bound
 * list and lets the grid navigate, while a wizard among the children short-circuits the search.
 */
namespace Tallatix.ApplicationFrame.Infrastructure
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Globalization;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;
    using Valvavel.Core.Presentation.UniversalDataBinding;
    using Tallatix.ApplicationFrame.Infrastructure.PF;
    using Tallatix.ApplicationFrame.Infrastructure.WorkControlsSpaces;
    using Tallatix.ApplicationFrame.CompositeUI.SmartParts;
    using Tallatix.BusinessComponents.Core.Objects;

	#region Class Definition

    public class BaseSmartPartView : XtraUserControl,
        ISmartPartViewEx, Valvavel.Core.Presentation.UniversalDataBinding.IViewBase
    {
        #region Auxiliary classes

        /// <summary>
        /// Orders controls by ascending TabIndex so SetFocus and SearchControl inspect siblings in
        /// tab order. Equal tab indices compare as 0, and because Array.Sort is not stable their
        /// relative order is not fixed. Any argument that is not a Control throws.
        /// </summary>
        public sealed class CompareControlsByTabIndexClass : IComparer
        {
            int IComparer.Compare(Object x, Object y)
            {
                Control c1 = x as Control;
                Control c2 = y as Control;

                if (c1 != null && c2 != null)
                {
                    if (c1.TabIndex < c2.TabIndex)
                        return -1;
                    else if (c1.TabIndex > c2.TabIndex)
                        return 1;

                    return 0;
                }
                else
                    throw new InvalidOperationException("x or y is not of required type");
            }
        }

        /// <summary>
        /// Resolves a delimited binding key against the binding dictionary. The longest registered
        /// prefix of the key gives the source object, and the remaining segments are read as nested
        /// properties by reflection.
        /// </summary>
        private class BindingDictionaryWrapper
        {
            private IBindingDictionary _bindingDictionary;

            protected BindingDictionaryWrapper(IBindingDictionary bindingDictionary)
            {
                _bindingDictionary = bindingDictionary;
            }

            public static BindingDictionaryWrapper CreateWrapper(IBindingDictionary bindingDictionary)
            {
                return new BindingDictionaryWrapper(bindingDictionary);
            }

            /// <summary>
            /// Exact lookup only; unlike FindBindingObject it does not fall back to shorter
            /// prefixes of the key.
            /// </summary>
            public object GetBindingObject(string bindingKey)
            {
                IBinding binding = null;

                if (!_bindingDictionary.TryGetValue(bindingKey, out binding))
                    return null;

                return binding.Source;
            }

            /// <summary>
            /// Example: for a key of three segments where only the first is registered,
            /// FindIBinding drops the last segment twice and returns the first. restKey then holds
            /// the other two segments, which FindRealObject reads as nested properties of that
            /// binding's source. Null is returned when no prefix is registered.
            /// </summary>
            public object FindBindingObject(string bindingKey)
            {
                IBinding binding = null;

                string key = FindIBinding(bindingKey, out binding);

                if (binding == null)
                    return null;

                if (key == bindingKey)
                    return binding.Source;

                // Skips the matched prefix plus the one delimiter character that follows it.
                string restKey = bindingKey.Substring(key.Length + 1, bindingKey.Length - key.Length - 1);

                return FindRealObject(binding.Source, restKey);
            }

            private object FindRealObject(object source, string propertyPath)
            {
                // Returns null when any property on the path is missing or an intermediate value
                // is null.
                int indexofDelimeter = propertyPath.IndexOf(ComponentBindingEntry.PropertyDelimenter);

                if (indexofDelimeter == -1)
                {
                    // Type.GetProperty(string) finds only public properties by exact name; any
                    // other name yields null here.
                    PropertyInfo propInfo = source.GetType().GetProperty(propertyPath);

                    if (propInfo == null)
                        return null;
                    return propInfo.GetValue(source, null);
                }

                string firstPart = propertyPath.Substring(0, indexofDelimeter);
                string restPart = propertyPath.Substring(indexofDelimeter + 1,
                                    propertyPath.Length - indexofDelimeter - 1);

                PropertyInfo propInfoNew = source.GetType().GetProperty(firstPart);

                if (propInfoNew != null)
                {
                    object value = propInfoNew.GetValue(source, null);
                    return value == null ? null : FindRealObject(value, restPart);
                }

                return null;
            }

            /// <summary>
            /// Strips trailing segments one at a time until a registered key matches. It returns
            /// the matched key with its binding, or null with a null binding when even the first
            /// segment is not registered.
            /// </summary>
            private string FindIBinding(string bindingKey, out IBinding binding)
            {
                if (_bindingDictionary.TryGetValue(bindingKey, out binding))
                    return bindingKey;

                int indexofLastDelimeter = bindingKey.LastIndexOf(ComponentBindingEntry.PropertyDelimenter);

                if (indexofLastDelimeter == -1)
                {
                    binding = null;
                    return null;
                }

                string newKey = bindingKey.Substring(0, indexofLastDelimeter);

                return FindIBinding(newKey, out binding);
            }
        }

        #endregion

        /// <summary>
        /// Handle of the parent form, captured in OnLoad and exposed through HWnd; it stays zero if
        /// the view loads without a parent form.
        /// </summary>
        private IntPtr hWnd;

        // The presenter is cast carefully to BasePresenter.
        private BasePresenter _presenter = null;

        /// <summary>
        /// Set through DataBindingComp; LoadView dereferences it, so it must be assigned before
        /// Presenter is set.
        /// </summary>
        private DataBindingComponent _dbc;
        /// <summary>
        /// Four strips drawn around the highlighted control: top, left, bottom and right, in that
        /// index order, which UpdateHilightFrameSize relies on.
        /// </summary>
        private HilightFrame[] _hilightFrame;
        /// <summary>
        /// Control currently framed; while it is non-null, OnSizeChanged repositions the strips.
        /// </summary>
        private Control _hilightedControl;
        /// <summary>
        /// Ensures OnViewFirstTimeActivated is raised on the first paint only.
        /// </summary>
        private bool _wasOnceAlreadyActivated = false;

        #region Construction

        /// <summary>
        /// Basic view of all LUX! view
        /// </summary>
        public BaseSmartPartView()
        {
            InitializeComponent();

            _hilightFrame = new HilightFrame[4];

            // Only the top and bottom strips get rounded corners, on their outer side; the side
            // strips sit between them and stay square.
            _hilightFrame[0] = new HilightFrame(HilightFrame.RectangleCorners.TopLeft | HilightFrame.RectangleCorners.TopRight);
            _hilightFrame[1] = new HilightFrame(HilightFrame.RectangleCorners.None);
            _hilightFrame[2] = new HilightFrame(HilightFrame.RectangleCorners.BottomLeft | HilightFrame.RectangleCorners.BottomRight);
            _hilightFrame[3] = new HilightFrame(HilightFrame.RectangleCorners.None);
        }

        /// <summary>
        /// Takes the strips off the view and clears the framed control, so later resizes no longer
        /// reposition them.
        /// </summary>
        private void HideHilightFrame()
        {
            foreach (Control control in _hilightFrame)
            {
                control.Visible = false;
                Controls.Remove(control);
            }

            _hilightedControl = null;
        }

        /// <summary>
        /// A null severity returns early without recording the control or showing strips. Any
        /// severity other than Warning uses the problem color.
        /// </summary>
        private void ShowHilightFrameOn(Control ctl, RuleSeverity? severity)
        {
            if (ctl == null)
                throw new ArgumentException("The control must not be null", "ctl");

            if (!severity.HasValue)
                return;

            _hilightedControl = ctl;

            Color color;

            switch (severity.GetValueOrDefault())
            {
                case RuleSeverity.Problem:
                    color = HilightFrame.ColorLexCheckProblem; break;
                case RuleSeverity.Warning:
                    color = HilightFrame.ColorLexCheckWarning; break;

                default:
                    color = HilightFrame.ColorLexCheckProblem; break;
            } 
            
            foreach (HilightFrame frame in _hilightFrame)
            {
                frame.Visible = true;
                frame.CurrentColor = color;

                // Child index 0 puts each strip in front of the other children, so it is not
                // hidden behind the control it surrounds.
                Controls.Add(frame);               
                Controls.SetChildIndex(frame, 0);
            }

            UpdateHilightFrameSize();
        }

        private void UpdateHilightFrameSize()
        {
            const int borderThickness = 3;

            // The control's Location is relative to its own parent, which may be nested; going
            // through screen coordinates converts it into this view's client coordinates.
            Point location = PointToClient(_hilightedControl.Parent.PointToScreen(_hilightedControl.Location));
            int x = location.X;
            int y = location.Y;
            int width = _hilightedControl.Bounds.Width;
            int height = _hilightedControl.Bounds.Height;

            int width2 = borderThickness * 2;

            // Layout is suspended so the four bounds changes are applied together.
            this.SuspendLayout();

            // Example with the control at (10, 20) and size 100 by 30: top (7, 17, 106, 3), left
            // (7, 20, 3, 30), bottom (7, 50, 106, 3), right (110, 20, 3, 30). The top and bottom
            // strips span the corners, and the side strips span only the control's height.
            _hilightFrame[0].SetBounds(x-borderThickness, y-borderThickness, width+width2, borderThickness); //top horizontal
            _hilightFrame[1].SetBounds(x-borderThickness, y, borderThickness, height); //left vertical 
            _hilightFrame[2].SetBounds(x-borderThickness, y+height, width+width2, borderThickness); // bottom horizontal
            _hilightFrame[3].SetBounds(x+width, y, borderThickness, height); // right vertical

            this.ResumeLayout();
        }

        #endregion

        #region Properties

        public IPresenterEx Presenter
        {
            get
            {
                return _presenter;
            }
            set
            {
                // A presenter that is not a BasePresenter is stored as null, yet LoadView still
                // runs because the check is made on value.
                _presenter = value as BasePresenter;

                if (value != null)
                    LoadView();
            }
        }

        public DataBindingComponent DataBindingComp
        {
            get
            {
                return _dbc;
            }
            set
            {
                _dbc = value;
            }
        }

        /// <summary>
        /// Moves focus as well as testing the path, because checkOnly is passed as false.
        /// </summary>
        public virtual bool SetFocus(string bindingName, string propertyName, int[] indexArray, RuleSeverity? severity)
        {
            bool checkOnly = false;
            return SetFocus(bindingName, propertyName, indexArray, checkOnly, severity);
        }

        public bool SetFocus(string bindingName, string propPath, int[] arrSourceListIndex, bool checkOnly, RuleSeverity? severity)
        {
            // Only this view's direct children are sorted here; SearchControl sorts each nested
            // level itself.
            Control[] controlsToInspect = new Control[Controls.Count];

            Controls.CopyTo(controlsToInspect, 0);
            Array.Sort(controlsToInspect, new CompareControlsByTabIndexClass());

            return SetFocus(controlsToInspect, bindingName, propPath, arrSourceListIndex, checkOnly, severity);
        }

        public bool SetFocus(Control[] controlsToInspect,
            string bindingName, string propPath, int[] arrSourceListIndex, bool checkOnly, RuleSeverity? severity)
        {
            // Returns true when a matching control was focused or the grid accepted the path. With
            // checkOnly set, only the path is tested and focus is not moved.
            bool succeeded = false;

            // First check to see if we have a Wizard contol. If this is the case then we don't want
            // to search for any other controls and set focus at an index of the wizard pages, avoiding
            // any double weighted plausibilisation!
            bool weHaveWizard = false;
            bool weFoundWizardPage = false;
            // Any wizard among the children ends the search with true, whether or not one of its
            // pages reports an error. The first page with HasPlausiError becomes that wizard's
            // PlausiActiveWizardPage, and the loop stops there.
            foreach (Control ctl in controlsToInspect)
            {
                WorkControlsSpaces.WizardWorkspace wizard = ctl as WorkControlsSpaces.WizardWorkspace;

                if (wizard != null)
                {
                    weHaveWizard = true;

                    // let the framework comprehend that plausication problems occured in the particular
                    // wizard page and set focus to the next wizard page carrying them
                    foreach(Object activePage in wizard.SmartParts)
                    {
                        ISmartPartViewEx viewEx = activePage as ISmartPartViewEx;
                        
                        if (viewEx != null)
                        {
                            if (viewEx.HasPlausiError)
                            {
                                weFoundWizardPage = true;
                                wizard.PlausiActiveWizardPage = (Control)activePage;
                                break;
                            }
                        }
                    }

                    if (weFoundWizardPage) break;
                }
            }
            if (weHaveWizard)
            {
                succeeded = true;
                return succeeded;
            }

            if (DataBindingComp != null)
            {
                string bindingFullName = bindingName;
                if (!string.IsNullOrEmpty(propPath))
                    bindingFullName += "." + propPath;

                string bindingKey = bindingFullName;

                Control ctl = null;
                // Tries the full key first, then drops the last dot segment until a control bound
                // to that prefix is found. Example: Order.Lines.Price is searched, then
                // Order.Lines, then Order; if Order.Lines matches, restOfBinding becomes Price.
                while (true)
                {
                    ctl = SearchControl(controlsToInspect, DataBindingComp, bindingKey);

                    if (ctl != null)
                        break;

                    int lastIndex = bindingKey.LastIndexOf('.');

                    if (lastIndex == -1)
                        break;

                    bindingKey = bindingKey.Substring(0, lastIndex);
                }

                if (ctl != null)
                {
                    string restOfBinding;

                    if (bindingKey.Length < bindingFullName.Length)
                        restOfBinding = bindingFullName.Substring(bindingKey.Length + 1);
                    else
                        restOfBinding = string.Empty;

                    object source = null;

                    if (DataBindingComp.BindingDictionary == null)
                        throw new InvalidOperationException("DataBindingComp has no BindingDictionary");

                    BindingDictionaryWrapper dictwrapper = BindingDictionaryWrapper.CreateWrapper(DataBindingComp.BindingDictionary);

                    if (dictwrapper == null)
                    {
                        throw new InvalidOperationException("dictwrapper not created");
                    }

                    // The source is the object at bindingKey, resolved through the longest
                    // registered prefix in the dictionary.
                    source = dictwrapper.FindBindingObject(bindingKey);

                    // A grid succeeds only when its bound source is a list. The highlight is shown
                    // before the index path is built, so it stays even if the grid then rejects
                    // the path.
                    if (ctl is Tallatix.DevXPress.CustomControls.SimpleGrid)
                    {
                        Tallatix.DevXPress.CustomControls.SimpleGrid grid = (Tallatix.DevXPress.CustomControls.SimpleGrid)ctl;

                        if (source == null)
                        {
                            succeeded = false;
                        }
                        else if (source is IList)
                        {
                            if (!checkOnly)
                            {
                                ActiveControl = ctl;
                                ShowHilightFrameOn(ctl, severity);
                            }

                            if (arrSourceListIndex.Length < 1)
                                throw new InvalidOperationException("arrSourceListIndex must have at least one element");

                            // Builds a path for the grid: the first index selects the row of the
                            // bound list, and each further index follows the matching
                            // restOfBinding segment. Example: indices {2, 5} with restOfBinding
                            // Items.Price give [2].Items[5].Price; segments beyond the available
                            // indices get no index.
                            StringBuilder sb = new StringBuilder();
                            sb.Append("[");
                            sb.Append(arrSourceListIndex[0]);
                            sb.Append("]");

                            string[] arrFocusPath = restOfBinding.Split('.');

                            int i = 0;
                            foreach (string fPath in arrFocusPath)
                            {
                                sb.Append(".");
                                sb.Append(fPath);

                                // i + 1, because we skip the first element (index 0) and we want to stay within bounds of
                                // arrSourceListIndex.
                                if ((i + 1) < arrSourceListIndex.Length)
                                {
                                    sb.Append("[");
                                    sb.Append(arrSourceListIndex[i + 1].ToString(CultureInfo.CurrentCulture.NumberFormat));
                                    sb.Append("]");
                                }

                                i++;
                            }

                            // cut off the Framework's FocusPropertyNameUnknownValue together with
                            // the preceding "." if the path ends with it
                            string uv = "." + BasePresenter.FocusPropertyNameUnknownValue;
                            if (sb.ToString().EndsWith(uv))
                            {
                                int cutOffIndex = sb.Length - uv.Length;
                                sb.Remove(cutOffIndex, uv.Length);
                            }

                            // With checkOnly set, the grid is only asked whether the path
                            // resolves.
                            succeeded = grid.NavigateFocus(sb.ToString(), checkOnly);
                        }
                        else
                        {
                            succeeded = false;
                        }
                    }
                    else
                    {
                        if (!checkOnly)
                        {
                            ActiveControl = ctl;
                            ShowHilightFrameOn(ctl, severity);
                        }
                        // A non-grid control can only take focus as a whole; a leftover sub-path
                        // throws, after focus may already have been moved.
                        if (!string.IsNullOrEmpty(restOfBinding))
                            throw new InvalidOperationException("not implemented");

                        succeeded = true;
                    }
                }
                else
                {
                    succeeded = false;
                }
            }
            else
            {
                succeeded = false;
            }

            return succeeded;
        }

        #endregion

        #region Private methods

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "CommonBaseView";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Loads the view and makes know them for our databinding.
        /// </summary>
        protected virtual void LoadView()
        {
            // The model provider is replaced between BeginInit and EndInit. It wraps _presenter,
            // which is null when the assigned presenter was not a BasePresenter.
            this._dbc.BeginInit();
            IModelProvider provider = new DefaultModelProviderBase(_presenter);
            this._dbc.ModelProvider = provider;
            this._dbc.EndInit();
        }

        /// <summary>
        /// Registers this dialog with Contexthelp
        /// </summary>
        /// <param name="dialogId"></param>
        public void RegisterDialog(string dialogId)
        {
            LxContextHelpManagerLib.ILXContextHelpManager helpManager = null;
            try
            {
                helpManager = new LxContextHelpManagerLib.LXContextHelpManagerClass();
                // Reading Handle creates the window handle if it does not exist yet; registration
                // is skipped only for a zero handle.
                if (this.Handle.ToInt32() != 0)
                    helpManager.RegisterDialog(this.Handle.ToInt32(), dialogId);
            }
            finally
            {
                // The COM object is released even when creation succeeded but registration threw.
                if (null != helpManager && Marshal.IsComObject(helpManager))
                {
                    Marshal.ReleaseComObject(helpManager);
                    helpManager = null;
                }
            }

            return;
        }

        #endregion

        #region Eventhandling

        protected override void OnPaint(PaintEventArgs e)
        {
            // The flag is set before the presenter check, so a view first painted without a
            // presenter never raises the callback later.
            if (_wasOnceAlreadyActivated == false)
            {
                _wasOnceAlreadyActivated = true;

                if (this.Presenter != null)
                    this.Presenter.OnViewFirstTimeActivated();
            }


            base.OnPaint(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (ParentForm != null)
            {
                Form f = this.ParentForm;

                if (f != null)
                {
                    IntPtr p = f.Handle;
                    this.hWnd = p;
                }
            }

            if (_dbc != null && this.ParentForm != null)
                _dbc.ParentForm = this.ParentForm;

            // Registration uses the view type's full name as the dialog id and happens before
            // OnViewReady; both are skipped when no BasePresenter is stored.
            if (_presenter != null)
            {
                RegisterDialog(this.GetType().ToString());
                _presenter.OnViewReady();
            }
        }

        /// <summary>
        /// Checks every control at this level first, then searches the subtree of each control in
        /// turn with children sorted by tab index. It returns the first control whose binding
        /// string names bindingName, or null.
        /// </summary>
        private static Control SearchControl(Control[] controlsToInspect, DataBindingComponent dbc, string bindingName)
        {
            bool found = false;

            foreach (Control ctl in controlsToInspect)
            {
                // The binding string holds entries separated by ';', each of the form left=right.
                // Only the right side is compared with bindingName, and an entry without exactly
                // one '=' throws.
                string bindVal = dbc.GetLuxDataBinding(ctl);
                if (!string.IsNullOrEmpty(bindVal))
                {
                    foreach (string bindingPart in bindVal.Split(';'))
                    {
                        string[] part = bindingPart.Split("=".ToCharArray());

                        if (part.Length != 2)
                            throw new InvalidOperationException("More or less than one equal sign in binding part string");

                        if (part[1] == bindingName)
                        {
                            found = true;
                            break;
                        }
                    }

                    if (found)
                        return ctl;
                }

            }

            foreach (Control ctl in controlsToInspect)
            {
                if (ctl.Controls != null)
                {
                    Control[] ctlsToInspect = new Control[ctl.Controls.Count];

                    ctl.Controls.CopyTo(ctlsToInspect, 0);
                    Array.Sort(ctlsToInspect, new CompareControlsByTabIndexClass());

                    Control childCtl = SearchControl(ctlsToInspect, dbc, bindingName);

                    if (childCtl != null)
                        return childCtl;
                }
            }

            return null;
        }

        // Handle this event is essential for the correct display of HilightFrame rectangles around the highlighted control
        protected override void OnSizeChanged(EventArgs e)
        {
            // Keeps the strips aligned when the view resizes, since they are positioned in this
            // view's client coordinates.
            base.OnSizeChanged(e);

            if (_hilightedControl != null)
                UpdateHilightFrameSize();
        }

        #endregion
        #region Properties
        public virtual DataBindingComponent DataBindingComponent
        {
            get { return this.DataBindingComp; }
        }

        public virtual bool HasPlausiError
        {
            get  
            { 
                // Without a presenter the view reports no error; the wizard search in SetFocus
                // reads this on each page.
                return this.Presenter != null?this.Presenter.HasPlausiError:false; }
        }


        public bool SetFocus(string bindingName, string propertyName, int[] indexArray)
        {
            return true;
        }

        public virtual bool IsSetFocusPossible(string bindingName, string propertyName, int[] indexArray)
        {
            return true;
        }

        public virtual bool IsVisible
        {
            get { return true; }
        }

        public Color RestrictedAccessibleBackColor
        { get { return Color.LightGray; } }

        public System.IntPtr HWnd
        { get { return this.hWnd; } }
        #endregion
        #region Eksplisitt metode

        #region ISmartPartViewEx Members

        #region ISmartPartView Members

        Tallatix.ApplicationFrame.CompositeUI.SmartParts.IPresenter Tallatix.ApplicationFrame.CompositeUI.SmartPartView.ISmartPartView.Presenter
        {
            get { return _presenter; }
            // Routes through the public setter, so a non-null presenter still triggers LoadView.
            set { this.Presenter = value as IPresenterEx; }
        }

        #endregion

        #region ISmartPartInfoProvider Members

        public virtual ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            // Delegates to the stored presenter, so a BasePresenter must be assigned before this
            // is called.
            return _presenter.GetSmartPartInfo(smartPartInfoType);
        }

        #endregion
        #endregion
        #endregion
    }

    #endregion
}
