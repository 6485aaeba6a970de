/*
 * Provides a base user control for views that links a presenter with a DataBindingComponent and
 * moves focus to the child control bound to a given binding path, outlining that control with a
 * coloured frame. DataBindingComp has to be set before BasePresenter: the presenter setter points
 * the presenter's View back here and installs it as the component's model provider. OnLoad then
 * hands the parent form to the component, registers context help and tells the presenter the view
 * is ready. SetFocus sorts the children by tab index and searches their binding strings
 * recursively. It shortens the path one segment at a time until a control matches, and for grids
 * it passes the remaining path and the list indices on as a navigation path. Four thin
 * HilightFrame strips around the target are kept in place when this view is resized.
 */
namespace Tallatix.ApplicationFrame.Infrastructure {
	#region Usings
		using System;
		using System.Collections;
		using System.Collections.Generic;
		using System.Drawing;
		using System.Globalization;
		using System.Reflection;
		using System.Runtime.InteropServices;
		using System.Runtime.Remoting.Messaging;
		using System.Text;
		using System.Windows.Forms;
	    

		using DevExpress.XtraEditors;

		using Valvavel.Core.Presentation.Resources;
		using Valvavel.Core.Presentation.UniversalDataBinding;

		using Tallatix.ApplicationFrame.CompositeUI;
		using Tallatix.ApplicationFrame.CompositeUI.SmartParts;

		using Tallatix.ApplicationFrame.Infrastructure.WorkControlsSpaces;
		using Tallatix.DevXPress.CustomControls;
		using Tallatix.BusinessComponents.Core.Objects;

	using LxContextHelpManagerLib;

	#endregion
	/// <summary>
	/// Basisklasse für alle OPERA-UserControls, die ein View darstellen, also UserController
	/// </summary>
    public class CommonBaseView :
		XtraUserControl,
		IView
	{
        public CommonBaseView()
        {
            InitializeComponent();

            // Frame strips by index: 0 is the top edge with its top corners rounded, 1 the left
            // edge, 2 the bottom edge with its bottom corners rounded, and 3 the right edge;
            // UpdateHilightFrameSize places them by these indices, so the order has to stay as it
            // is.
            _hilightFrame = new HilightFrame[4];
            _hilightFrame[0] = new HilightFrame(HilightFrame.RectangleCorners.TopLeft | HilightFrame.RectangleCorners.TopRight);
            _hilightFrame[1] = new HilightFrame(HilightFrame.RectangleCorners.None); ;
            _hilightFrame[2] = new HilightFrame(HilightFrame.RectangleCorners.BottomLeft | HilightFrame.RectangleCorners.BottomRight);
            _hilightFrame[3] = new HilightFrame(HilightFrame.RectangleCorners.None); ;
        }

        /// <summary>
        /// Takes all four strips off this view and clears _hilightedControl, which stops
        /// OnSizeChanged from repositioning them.
        /// </summary>
        private void HideHilightFrame()
        {
            foreach (Control hilightControl in _hilightFrame)
            {
                hilightControl.Visible = false;
                Controls.Remove(hilightControl);
            }
            _hilightedControl = null;
        }

        /// <summary>
        /// Outlines ctl in a colour chosen from severity; a null control throws, while a null
        /// severity returns at once and leaves any current frame and _hilightedControl as they
        /// were.
        /// </summary>
        private void ShowHilightFrameOn(Control ctl, RuleSeverity? severity)
        {
            if (ctl == null)
                throw new ArgumentException("The control must not be null", "ctl");
            if (!severity.HasValue)
                return;

            _hilightedControl = ctl;

            Color currentColor;
            // RuleSeverity.Warning gets the warning colour; every other severity value gets the
            // problem colour.
            switch (severity)
            {
                case RuleSeverity.Warning:
                    currentColor = HilightFrame.ColorLexCheckWarning;
                    break;
                default:
                    currentColor = HilightFrame.ColorLexCheckProblem;
                    break;
            }

            foreach (HilightFrame hilightControl in _hilightFrame)
            {
                hilightControl.Visible = true;
                hilightControl.CurrentColor = currentColor;
                // The strips become direct children of this view, and child index 0 puts each one
                // at the top of the z-order, so it is drawn over the other children, including the
                // outlined control.
                Controls.Add(hilightControl);
                Controls.SetChildIndex(hilightControl, 0);
            }
            UpdateHilightFrameSize();
        }

        private void UpdateHilightFrameSize()
        {
            int border = 3;

            // The control's Location is relative to its own parent, so it is mapped to screen
            // coordinates and back into this view's client coordinates; this lets the frame, which
            // sits directly on this view, surround a control nested at any depth.
            Point location = PointToClient(_hilightedControl.Parent.PointToScreen(_hilightedControl.Location));
            int x = location.X;
            int y = location.Y;
            int width = _hilightedControl.Bounds.Width;
            int height = _hilightedControl.Bounds.Height;
            int doubleBorder = border * 2;

            // Layout is suspended so that the four SetBounds calls are applied together in one
            // layout pass.
            this.SuspendLayout();
            // Example with border 3 and a control at (10,20) sized 100x30: the top strip goes to
            // (7,17) with size 106x3, the left to (7,20) 3x30, the bottom to (7,50) 106x3 and the
            // right to (110,20) 3x30, so the strips meet at the corners and leave the control
            // itself uncovered.
            _hilightFrame[0].SetBounds(x - border, y - border, width + doubleBorder, border);
            _hilightFrame[1].SetBounds(x - border, y, border, height);
            _hilightFrame[2].SetBounds(x - border, y + height, width + doubleBorder, border);
            _hilightFrame[3].SetBounds(x + width, y, border, height);
            this.ResumeLayout();
        }

        /// <summary>
        /// Setting a non-null presenter points its View back at this view and then runs LoadView,
        /// which uses _dbc; assigning null only clears the field.
        /// </summary>
        protected Presenter BasePresenter
        {
            get
            {
                return _presenter;
            }
            set
            {
                _presenter = value;
                if (_presenter != null)
                {
                    _presenter.View = this;
                    LoadView();
                }
            }
        }
		/// <summary>
		/// Holt oder setzt die der View zugeordnete DataBindingComponent instanz
		/// Ist diese Instanz gesetzt, können die Mehthoden SetLuxDataBinding und
		/// GetLuxDataBinding aufgrufen werden, die dann auf dieser Instanz arbeiten.
		/// </summary>
		/// <value>Referenz und Zugriff auf die Instanz der Databing Componente.</value>
		public DataBindingComponent DataBindingComp
		{
			get
			{
				return _dbc;
			}
			set
			{
				_dbc		= value;
				if (_dbc != null)
				{
					// The view registers itself with the binding string
					// "HelpRequested=HelpAction", inside a BeginInit/EndInit pair.
					_dbc.BeginInit();
					_dbc.SetLuxDataBinding(this, "HelpRequested=HelpAction");
					_dbc.EndInit();
				}				
			}
		}

        /// <summary>
        /// Overload that really moves focus and draws the frame, because it passes checkOnly as
        /// false.
        /// </summary>
        public virtual bool SetFocus(string bindingName, string propertyName, int[] indexArray, RuleSeverity? severity)
        {
            bool checkOnly = false;
            return SetFocus(bindingName, propertyName, indexArray, checkOnly, severity);
        }

		/// <summary>
		/// Setzt den Focus auf ein Kind-Control entsprechend des (dbc-)bindings
		/// </summary>
		/// <param name="bindingName"></param>
		/// <param name="propPath"></param>
		/// <param name="arrSourceListIndex"></param>
		/// <returns>Wahr, wenn der Focus gesetzt werden konnte</returns>
        public bool SetFocus(string bindingName, string propPath, int[] arrSourceListIndex, bool checkOnly, RuleSeverity? severity)
        {
            // Copies the direct children and sorts them by TabIndex, so at each level the search
            // meets controls in tab order and the first match in that order wins.
            Control[] arr = new Control[Controls.Count];
            Controls.CopyTo(arr, 0);
            Array.Sort(arr, new CompareControlsByTabIndexClass());
            return SetFocus(arr, bindingName, propPath, arrSourceListIndex, checkOnly, severity);
        }

        /// <summary>
        /// Returns true when focus could be placed, and also whenever a wizard workspace is among
        /// controlsToInspect. With checkOnly set, ActiveControl and the frame stay unchanged, and
        /// only a grid's NavigateFocus is asked, in check mode.
        /// </summary>
        public bool SetFocus(Control[] controlsToInspect, string bindingName, string propPath, int[] arrSourceListIndex, bool checkOnly, RuleSeverity? severity)
        {
          bool retval = false;

          //Check if there is not an inactive wizard page:
          bool isWizardWorkspaceFound = false;
          bool isWizardPageWithErrorFound = false;
          // Only the controls in controlsToInspect themselves are tested for being a
          // WizardWorkspace, not their descendants. In the first workspace found, the first smart
          // part whose view reports HasPlausiError becomes the active page, and the scan stops
          // there.
          foreach (Control ctrl in controlsToInspect)
          {
            WorkControlsSpaces.WizardWorkspace wizardWorkspace;
            wizardWorkspace = ctrl as WorkControlsSpaces.WizardWorkspace;
            if (wizardWorkspace != null)
            {
              isWizardWorkspaceFound = true;
              foreach (object smartPart in wizardWorkspace.SmartParts)
              {
                IView iview;
                iview = smartPart as IView;
                if (iview != null)
                  if (iview.HasPlausiError)
                  {
                    isWizardPageWithErrorFound = true;
                    wizardWorkspace.PlausiActiveWizardPage = (Control) smartPart;
                    break;
                  }
              }
              if (isWizardPageWithErrorFound == true)
                break;
            }
          }

          // The binding search runs only when no wizard workspace was found; when one was found,
          // the method returns true whether or not a page with an error was selected.
          if (isWizardWorkspaceFound == false)
          {
            if (DataBindingComp != null)
            {
              // The key joins the binding name and the property path with a dot, so "Offer" and
              // "Address.City" give "Offer.Address.City"; a null or empty propPath leaves just the
              // binding name.
              String bindingKey = bindingName;

              if (!String.IsNullOrEmpty(propPath))
                bindingKey += ("." + propPath);

              //Da wir überhaupt keine BindingPath syntax unterstützen, nehmen also im Endeffekt wir einen Umweg.
              // Eigentlich sollten wird versuchen, unser Binding von hinten aufzudröseln und an komplexen Eigen-
              // schaften die Controls selbst weiterkämpfen lassen sollen.
              String curBindingName = bindingKey;
              Control destControl;
              // Tries the full key first, then drops the last dot segment on each pass:
              // "Offer.Address.City", then "Offer.Address", then "Offer". It stops at the first
              // key some control is bound to, or when no dot is left, in which case destControl is
              // null.
              while (true)
              {
                destControl = SearchControl(controlsToInspect, DataBindingComp, curBindingName);
                if (destControl != null)
                  break;

                int lastDelimiter = curBindingName.LastIndexOf('.');
                if (lastDelimiter == -1)
                  break;
                curBindingName = curBindingName.Substring(0, lastDelimiter);
              }

              if (destControl != null)
              {
                string diffPath;

                // diffPath is the part of the key the matched control does not cover: when
                // "Offer.Address" matches for "Offer.Address.City", diffPath is "City", and an
                // exact match leaves it empty.
                if (curBindingName.Length < bindingKey.Length)
                  diffPath = bindingKey.Substring(curBindingName.Length + 1);
                else
                  diffPath = String.Empty;

                object sink = null;

                // A missing binding dictionary throws instead of making the method return false.
                if (DataBindingComp.BindingDictionary == null)
                  throw new InvalidOperationException("DataBindingComp has no BindingDictionary");
                var bd = BindingDictionaryWrapper.CreateWrapper(DataBindingComp.BindingDictionary);
                if (bd == null)
                  throw new InvalidOperationException("dictwrapper not created");

                // sink is the object the matched key resolves to: either a binding's Source or a
                // value reached from it through properties.
                sink = bd.FindBindingObject(curBindingName);

                //Spezielle Control-Types können mehr...
                var simpleGrid = destControl as SimpleGrid;
                if (simpleGrid != null)
                {
                  if (sink == null)
                  {
                    retval = false;
                  }
                  else if (sink is System.Collections.IList)
                  {
                    if (!checkOnly)
                    {
                      ActiveControl = destControl;
                      ShowHilightFrameOn(destControl, severity);
                    }

                    // The leftover path and the list indices become the grid's navigation path,
                    // and the grid's NavigateFocus result is returned, so focus and the frame may
                    // already be set when this returns false.
                    string navPath = MakeNavPathForSimpleGrid(diffPath, arrSourceListIndex);

                    retval = simpleGrid.NavigateFocus(navPath.ToString(), checkOnly);
                  }
                  else
                  {
                    retval = false;
                  }
                }
                else
                {
                  if (!checkOnly)
                  {
                    ActiveControl = destControl;
                    ShowHilightFrameOn(destControl, severity);
                  }

                  // Ordinary controls support only an exact match; a leftover path throws even
                  // though focus and outline may already have been applied.
                  if (!String.IsNullOrEmpty(diffPath))
                    throw new InvalidOperationException("not implemented");

                  retval = true;
                }
              }
              else
              {
                retval = false;
              }
            }
            else
            {
              retval = false;
            }
          }
          else
          {
            retval = true;
          }
          return retval;
        }

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CommonBaseView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "CommonBaseView";
            this.ResumeLayout(false);
		}

        /// <summary>
        /// Orders controls by ascending TabIndex and throws for any item that is not a Control.
        /// Equal TabIndex values compare as 0, and since Array.Sort is not a stable sort, the
        /// relative order of such controls is not fixed.
        /// </summary>
        public sealed class CompareControlsByTabIndexClass : IComparer
        {
            int IComparer.Compare(object x, object y)
            {
                Control ctrlX = x as Control;
                Control ctrlY = y as Control;
                if (ctrlX != null && ctrlY != null)
                {
                    if (ctrlX.TabIndex < ctrlY.TabIndex)
                        return -1;
                    else if (ctrlX.TabIndex > ctrlY.TabIndex)
                        return 1;
                    else
                        return 0;
                }
                throw new InvalidOperationException("x or y is not of required type");
            }
        }


	#region geerbte methoden   
		/// <summary>
		/// Makes a DefaultModelProviderBase over the current presenter the binding component's
		/// model provider; the BasePresenter setter calls this, and it needs _dbc to be set
		/// already.
		/// </summary>
		protected virtual void LoadView()
		{
			_dbc.BeginInit();
			IModelProvider mp = new DefaultModelProviderBase(_presenter);
			_dbc.ModelProvider = mp;
			_dbc.EndInit();
		}

	  /// <summary>
	  /// Registers this control's window handle with the COM context help manager under dialogId,
	  /// then releases the COM reference in every case, including when the registration throws.
	  /// </summary>
	  [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
	  private void RegisterDialog(string dialogId)
	  {
	    ILXContextHelpManager hilfeManager = null;

	    try
	    {
	      hilfeManager = new LXContextHelpManagerClass();

	      //Handle des Formulars setzen
	      if ((int) this.Handle != 0)
	      {
	        hilfeManager.RegisterDialog((int) this.Handle, dialogId);
	      }
	    }
	    finally
	    {
	      if (hilfeManager != null && Marshal.IsComObject(hilfeManager))
	      {
	        // Clean up the LxContextHelpManager
	        // Hilfeservice läuft weiter
	        Marshal.ReleaseComObject(hilfeManager);
	        hilfeManager = null;
	      }
	    }
	  }

		/// <summary>
		/// Methode onLoad
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad(EventArgs e)
		{
			// Once base Load handling has run, the binding component receives the parent form, but
			// only when both the component and the form exist.
			base.OnLoad (e);
			if ( _dbc != null && ParentForm != null )
			{
				_dbc.ParentForm = ParentForm;
			}

			// Context help is registered under the view's full type name before the presenter is
			// told that the view is ready; neither step happens without a presenter.
			if (_presenter != null)
			{
				//Kontexthilfe registrieren
			  this.RegisterDialog(this.GetType().ToString());

				_presenter.OnViewReady();
			}
		}

		/// <summary>
		/// Ignores its arguments and reports success without moving focus.
		/// </summary>
		public bool SetFocus(String bindingName, String propertyName, Int32[] indexArray)
		{
			return true;
		}

		/// <summary>
		/// The base view always answers true without searching any control.
		/// </summary>
		public virtual bool IsSetFocusPossible(String bindingName, String propertyName, Int32[] indexArray)
		{
			return true;
		}

    /// <summary>
    /// Returns the first control whose binding string names bindingName, checking every control at
    /// the given level before descending. The children of each control are then searched
    /// recursively in tab order, so a shallow match beats a deeper one and earlier subtrees beat
    /// later ones.
    /// </summary>
    static private Control SearchControl(Control[] controlsToInspect, DataBindingComponent dbc, string bindingName)
		{
			bool bindingLabelFound = false;

			// Nach OpDataViewControl-Eigenheiten:
			// Das Label heisst z.B. lblKennung im Original-OpOfferControl und da steht das IBinding: Offer;Text
      // Das gefunde Label enthält dann das Control, das die Kinder enthält
			foreach (Control ctrl in controlsToInspect)
			{
        string bindingParts = dbc.GetLuxDataBinding(ctrl);

        if (!String.IsNullOrEmpty(bindingParts))
        {

        // A binding string is split into parts at ';', and each part must hold exactly one '='.
        // Only the text to the right of '=' is compared with bindingName, so a part "Text=Offer"
        // matches "Offer". A part with no '=' or with several, including an empty part after a
        // trailing ';', throws.
        string[] bindingKeyArray = bindingParts.Split((';'));

				foreach (string bindingKey in bindingKeyArray)
				{
					string[] result = bindingKey.Split("=".ToCharArray());
					if (result.Length != 2)
						throw new InvalidOperationException("More or less than one equal sign in binding part string");

          if (result[1] == bindingName)
          {
            bindingLabelFound = true;
            break;
          }
				}
				if (bindingLabelFound)
					return ctrl;
        }
			}

      foreach (Control ctrl in controlsToInspect)
			{
        if (ctrl.Controls != null)
				{
          Control[] arr = new Control[ctrl.Controls.Count];
          ctrl.Controls.CopyTo(arr, 0);
          Array.Sort(arr, new CompareControlsByTabIndexClass());

          Control retCtrl = SearchControl(arr, dbc, bindingName);
					if (retCtrl != null)
						return retCtrl;
				}
			}

			return null;
		}

    /// <summary>
    /// Builds the grid path from the first index and then each segment of diffPath, attaching the
    /// next index to each segment while indices remain. For example, diffPath "Positions.Price"
    /// with indices [2,5] gives "[2].Positions[5].Price". An empty index array throws.
    /// </summary>
    private static String MakeNavPathForSimpleGrid(String diffPath, Int32[] arrSourceListIndex)
    {
      if (arrSourceListIndex.Length < 1)
        throw new InvalidOperationException("arrSourceListIndex must have at least one element");

      StringBuilder builder = new StringBuilder();

      builder.Append("[");
      builder.Append(arrSourceListIndex[0]);
      builder.Append("]");

      string[] strArrProp = diffPath.Split(new char[] { '.' });

      int i = 0;
      foreach (string strProp in strArrProp)
      {
        builder.Append(".");
        builder.Append(strProp);

        if (i+1 < arrSourceListIndex.Length)
        {
          builder.Append("[");
          builder.Append(arrSourceListIndex[i+1].ToString(NumberFormatInfo.CurrentInfo));
          builder.Append("]");
        }
        i++;
      }
      // Only a trailing "." plus Presenter.FocusPropertyNameUnknownValue is cut off; if an index
      // bracket follows that segment, nothing is removed.
      string suffix = "." + Presenter.FocusPropertyNameUnknownValue;

      if (builder.ToString().EndsWith(suffix))
      {
        int removeIndex = builder.Length - suffix.Length;
        builder.Remove(removeIndex, suffix.Length);
      }
      return builder.ToString();
    }

    /// <summary>
    /// Repositions the frame when this view changes size; resizing or moving only the outlined
    /// control does not trigger this.
    /// </summary>
    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);

      if (_hilightedControl != null)
        {
            UpdateHilightFrameSize();
        }
    }
	#endregion
    /// <summary>
    /// Resolves binding keys against the component's binding dictionary. It falls back to the
    /// longest registered prefix and reaches the rest of the path through properties of that
    /// binding's Source.
    /// </summary>
    private class BindingDictionaryWrapper
    {
      protected BindingDictionaryWrapper(IBindingDictionary bindingDictionary)
      {
        this._bindingDictionary = bindingDictionary;
      }

      public static BindingDictionaryWrapper CreateWrapper(IBindingDictionary bindingDictionary)
      {
        return new BindingDictionaryWrapper(bindingDictionary);
      }

      /// <summary>
      /// Exact lookup only: returns the Source of the binding registered under bindingKey, or null
      /// when there is none.
      /// </summary>
      public object GetBindingObject(String bindingKey)
      {
        IBinding binding = null;
        if (!_bindingDictionary.TryGetValue(bindingKey, out binding))
          return null;

        return binding.Source;
      }

      /// <summary>
      /// Returns null when no prefix of bindingKey is registered; an exact match returns that
      /// binding's Source directly.
      /// </summary>
      public object FindBindingObject(String bindingKey)
      {
        IBinding binding = null;
        string resPropPath = FindIBinding(bindingKey, out binding);
        if (binding == null)
          return null;
        if (resPropPath == bindingKey)
          return binding.Source;

        // The remainder starts one character after the matched prefix, which skips the delimiter,
        // and is resolved as a chain of public properties starting from the binding's Source.
        string ownMsgSinkPropPath = bindingKey.Substring(resPropPath.Length+1, bindingKey.Length - resPropPath.Length - 1);

        return FindRealObject(binding.Source, ownMsgSinkPropPath);
      }

    /// <summary>
    /// Returns null when any segment is not a public property or when the source or an
    /// intermediate value is null.
    /// </summary>
    private object FindRealObject(object source, string propertyPath)
    {
      if (source == null)
        return null;
      // Walks the path one delimiter-separated segment at a time, recursing with each property's
      // value as the new source.
      int deli = propertyPath.IndexOf(ComponentBindingEntry.PropertyDelimenter);
      if (deli == -1)
      {
        var prop = source.GetType().GetProperty(propertyPath);

        if (prop != null)
          return prop.GetValue(source, null);
        else
          return null;
      }
      else
      {
        string curPath = propertyPath.Substring(0, deli);
        string restPropPath = propertyPath.Substring(deli+1, propertyPath.Length - deli - 1);

        var prop = source.GetType().GetProperty(curPath);

        if (prop != null)
          return FindRealObject(prop.GetValue(source, null),restPropPath);
        else
          return null;
      }
    }

      /// <summary>
      /// Tries bindingKey, then ever shorter prefixes cut at the last delimiter, and returns the
      /// first registered one together with its binding. When even the shortest prefix is not
      /// registered, it returns null with a null binding.
      /// </summary>
      private string FindIBinding(String bindingKey, out IBinding binding)
      {
        if (_bindingDictionary.TryGetValue(bindingKey, out binding))
          return bindingKey;

        int delimiter = bindingKey.LastIndexOf(ComponentBindingEntry.PropertyDelimenter);
        if (delimiter == -1)
        {
          binding = null;
          return null;
        }
        string left = bindingKey.Substring(0, delimiter);

        return FindIBinding(left, out binding);
      }

      private readonly IBindingDictionary _bindingDictionary;
    }

    #region members
			/// <summary>
			/// Assigned through BasePresenter and DataBindingComp, and read by LoadView, OnLoad and
			/// SetFocus.
			/// </summary>
			private Presenter								_presenter;
			private DataBindingComponent					_dbc;
      private HilightFrame[]                        _hilightFrame;
      /// <summary>
      /// Non-null only while a frame is shown; OnSizeChanged and UpdateHilightFrameSize depend on
      /// it.
      /// </summary>
      private Control                                 _hilightedControl;
    #endregion

        #region Inspector und Navigatorunterstützung
        /// <summary>
        /// Delegates to the presenter, so a presenter has to be assigned first.
        /// </summary>
        public virtual ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            return BasePresenter.GetSmartPartInfo(smartPartInfoType);
        }

        public virtual DataBindingComponent DataBindingComponent
        {
            get { return DataBindingComp; }
        }

        /// <summary>
        /// The base view never reports an error, so SetFocus's wizard scan selects a page whose
        /// view is a CommonBaseView only when that view overrides this.
        /// </summary>
        public virtual bool HasPlausiError
        {
            get { return false; }
        }

        public virtual bool IsVisible
        {
            get
            {
                return true;
            }
        }
    #endregion

		public Color RestrictedAccessibleBackColor
		{
			get
			{
				return Color.LightGray;
			}
		}
	}
}
