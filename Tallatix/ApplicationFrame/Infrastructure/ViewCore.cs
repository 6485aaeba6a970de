/*
 * Moves keyboard focus within a user control to the control bound to a given data binding key, and
 * for grid controls to the matching row and cell. SetFocus first gives wizard workspaces priority.
 * It then builds the full key from binding name and property path and shortens it from the right
 * until SearchControl finds a bound control, checking each level in tab order before descending.
 * The leftover path is resolved against the binding component's dictionary through
 * BindingDictionaryWrapper, and for a SimpleGrid bound to a list it becomes an indexed navigation
 * path. With checkOnly set, ActiveControl is left unchanged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using Valvavel.Core.Presentation.UniversalDataBinding;

using Tallatix.ApplicationFrame.Infrastructure.WorkControlsSpaces;
using Tallatix.DevXPress.CustomControls;

namespace Tallatix.ApplicationFrame.Infrastructure
{
    public class ViewCore
    {
        #region "Instance variables"
        private readonly UserControl _userControl;
        private readonly DataBindingComponent _dbc;
        #endregion

        #region "Constructors, Destructors, Dispose"
        /// <summary>
        /// Constructor
        /// </summary>
        public ViewCore(UserControl userControl, DataBindingComponent dbc)
        {
            _userControl = userControl;
            _dbc = dbc;
        }
        #endregion

        #region "Public methods"
        /// <summary>
        /// Checks all controls at this level before descending, so a match higher in the tree wins
        /// over a deeper one. Children are searched depth-first in tab order. A binding string has
        /// the form "Text=Customer.Name;Enabled=IsEditable", and only the part right of '=' is
        /// compared. For example, bindingName "Customer.Name" returns that control. A part without
        /// exactly one '=' throws, and so does the empty part left by a trailing ';'. The method
        /// returns null when nothing matches.
        /// </summary>
        private static Control SearchControl(Control[] controlsToInspect, DataBindingComponent dbc, string bindingName)
        {
            // Bindings are a hierarchie.

            bool foundBinding = false;

            foreach (Control ctrl in controlsToInspect)
            {
                String sBinding = dbc.GetLuxDataBinding(ctrl);

                if (!String.IsNullOrEmpty(sBinding))
                {
                    foreach (String s in sBinding.Split(';'))
                    {
                        String[] sarray = s.Split("=".ToCharArray());
                        if (sarray.Length != 2)
                            throw new InvalidOperationException("More or less than one equal sign in binding part string");

                        if (sarray[1] == bindingName)
                        {
                            foundBinding = true;
                            break;
                        }
                    }

                    if (foundBinding)
                    {
                        return ctrl;
                    }
                }
            }

            foreach (Control ctrl in controlsToInspect)
            {
                if (ctrl.Controls != null)
                {
                    Control[] controlArray = new Control[ctrl.Controls.Count];
                    ctrl.Controls.CopyTo(controlArray, 0);
                    // Sorting by TabIndex makes the first match in tab order the one returned when
                    // several children carry the same binding.
                    Array.Sort(controlArray, new CompareControlsByTabIndexClass());

                    Control foundControl = SearchControl(controlArray, dbc, bindingName);
                    if (foundControl != null)
                        return foundControl;
                }
            }

            return null;
        }

        /// <summary>
        /// Defaults to really moving the focus, not just checking whether it could be moved.
        /// </summary>
        public bool SetFocus(string bindingName, string propPath, int[] arrSourceListIndex)
        {
            bool checkOnly = false;
            return SetFocus(bindingName, propPath, arrSourceListIndex, checkOnly);
        }

        public bool SetFocus(string bindingName, string propPath, int[] arrSourceListIndex, bool checkOnly)
        {
            // The search starts from the user control's direct children, copied into an array and
            // sorted by tab index.
            Control[] controlArray = new Control[_userControl.Controls.Count];
            _userControl.Controls.CopyTo(controlArray, 0);
            Array.Sort(controlArray, new CompareControlsByTabIndexClass());

            return SetFocus(controlArray, bindingName, propPath, arrSourceListIndex, checkOnly);
        }

		public bool SetFocus(Control[] controlsToInspect, string bindingName, string propPath, int[] arrSourceListIndex, bool checkOnly)
		{
			bool b = false;
			bool hasWizardPlausiError = false;
			bool hasPlausiError = false;

			// Any WizardWorkspace among these controls sets hasWizardPlausiError, whether or not
			// one of its pages reports an error. In that case the method returns true before any
			// binding lookup, and checkOnly is not consulted.
			foreach (Control ctrl in controlsToInspect)
			{
				WorkControlsSpaces.WizardWorkspace wizardWorkspace = ctrl as WorkControlsSpaces.WizardWorkspace;
				if (wizardWorkspace != null)
				{
					hasWizardPlausiError = true;

					foreach (Object obj in wizardWorkspace.SmartParts)
					{
						IView iView = obj as IView;
						if (iView != null && iView.HasPlausiError)
						{
							hasPlausiError = true;
							// The first smart part whose IView reports HasPlausiError becomes the
							// wizard's active page. The loop stops after the first workspace that
							// has such a page.
							wizardWorkspace.PlausiActiveWizardPage = (Control)obj;
							break;
						}
					}

					if (hasPlausiError)
						break;
				}
			}

			if (hasWizardPlausiError)
			{
				b = true;
				return b;
			}

			// Without a binding component no key can be resolved, so the result is false.
			if (_dbc != null)
			{
				// For example, bindingName "Order" with propPath "Items.Price" gives
				// "Order.Items.Price".
				String bindingWithPropPath = bindingName;
				if (!String.IsNullOrEmpty(propPath))
					bindingWithPropPath += "." + propPath;

				String bindingForControl = bindingWithPropPath;
				Control controlToFocus = null;

				// go step by step up (first precise propertyPath, then ".propertyPath")
				// until we find a control

				while (true)
				{
					// Shortens the key one segment at a time from the right: "Order.Items.Price",
					// then "Order.Items", then "Order". The loop stops at the first key that some
					// control is bound to, or after the dot-free key fails.
					controlToFocus = SearchControl(controlsToInspect, _dbc, bindingForControl);
					if (controlToFocus != null)
						break;

					int pos = bindingForControl.LastIndexOf('.');
					if (pos == -1)
						break;

					bindingForControl = bindingForControl.Substring(0, pos);
				}

				if (controlToFocus != null)
				{
					// bindingForControl is now the key of the found control

					String propPathForComponent;

					// The part cut off while searching becomes the path inside the found control.
					// For example, with a match on "Order" it is "Items.Price"; with an exact
					// match it is empty.
					if (bindingForControl.Length < bindingWithPropPath.Length)
						propPathForComponent = bindingWithPropPath.Substring(bindingForControl.Length + 1);
					else
						propPathForComponent = String.Empty;

					Object objType = null;

					if (_dbc.BindingDictionary == null)
						throw new InvalidOperationException("dbc has no BindingDictionary");

					BindingDictionaryWrapper bdw = BindingDictionaryWrapper.CreateWrapper(_dbc.BindingDictionary);
					if (bdw == null)
						throw new InvalidOperationException("dictwrapper not created");

					// Resolves the source object behind the matched key; for a grid it must be a
					// list, or the result is false.
					objType = bdw.FindBindingObject(bindingForControl);

					if (controlToFocus is SimpleGrid)
					{
						SimpleGrid sg = (SimpleGrid)controlToFocus;

						if (objType == null)
						{
							b = false;
						}
						else if (objType is System.Collections.IList)
						{
							// The focus moves before the index array is checked, so a call that
							// then throws has already changed ActiveControl.
							if (!checkOnly)
								_userControl.ActiveControl = controlToFocus;

							if (arrSourceListIndex.Length < 1)
								throw new InvalidOperationException("arrSourceListIndex must have at least one element");

							// The first index selects the grid row, and each later index is
							// attached to the property at the same position. For example, {2, 5}
							// with "Items.Price" gives "[2].Items[5].Price". Indexes beyond the
							// property count are ignored.
							StringBuilder stringBuilder = new StringBuilder();
							stringBuilder.Append("[");
							stringBuilder.Append(arrSourceListIndex[0]);
							stringBuilder.Append("]");

							String[] propNames = propPathForComponent.Split('.');

							int i = 0;
							foreach (String propName in propNames)
							{
								stringBuilder.Append(".");

								stringBuilder.Append(propName);

								if ((i + 1) < arrSourceListIndex.Length)
								{
									stringBuilder.Append("[");
									stringBuilder.Append(arrSourceListIndex[i + 1].ToString(CultureInfo.CurrentCulture.NumberFormat));
									stringBuilder.Append("]");
								}

								i++;
							}

							String focusPropertyNameUnknonwValue = "." + Presenter.FocusPropertyNameUnknownValue;

							// A trailing Presenter.FocusPropertyNameUnknownValue segment is
							// stripped, so the grid navigates only as far as the known part of the
							// path.
							if (stringBuilder.ToString().EndsWith(focusPropertyNameUnknonwValue))
							{
								int cutPos = stringBuilder.Length - focusPropertyNameUnknonwValue.Length;
								stringBuilder.Remove(cutPos, focusPropertyNameUnknonwValue.Length);
							}


							// The grid decides the result and receives checkOnly, so with
							// checkOnly set it only tests whether the path can be reached.
							b = sg.NavigateFocus(stringBuilder.ToString(), checkOnly);
						}
						else
						{
							b = false;
						}
					}
					else
					{
						if (!checkOnly)
							_userControl.ActiveControl = controlToFocus;

						// A non-grid control can only take focus as a whole; any remaining
						// property path throws after the focus has already moved.
						if (!String.IsNullOrEmpty(propPathForComponent))
							throw new InvalidOperationException("not implemented");

						b = true;
					}
				}
				else
				{
					b = false;
				}
			}
			else
			{
				b = false;
			}

			return b;
		}

        /// <summary>
        /// Orders controls by ascending TabIndex. Array.Sort is unstable, so controls with equal
        /// tab indexes keep no fixed order. A non-Control argument throws.
        /// </summary>
        public sealed class CompareControlsByTabIndexClass : System.Collections.IComparer
        {
            #region IComparer Member

            int System.Collections.IComparer.Compare(Object x, Object y)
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
                else
                    throw new InvalidOperationException("x or y is not of required type");
            }
            #endregion

        }
        #endregion

        #region "BindingDictionaryWrapper"
        /// <summary>
        /// Maps binding keys to source objects in an IBindingDictionary, falling back to the
        /// longest registered prefix of a key.
        /// </summary>
        class BindingDictionaryWrapper
        {
            IBindingDictionary _bindingDictionary;

            protected BindingDictionaryWrapper(IBindingDictionary bindingDictionary)
            {
                _bindingDictionary = bindingDictionary;
            }

            public static BindingDictionaryWrapper CreateWrapper(IBindingDictionary bindingDictionary)
            {
                return new BindingDictionaryWrapper(bindingDictionary);
            }

            /// <summary>
            /// Exact lookup only, returning null when the key is not registered.
            /// </summary>
            public Object GetBindingObject(String bindingKey)
            {
                IBinding b = null;

                if (!_bindingDictionary.TryGetValue(bindingKey, out b))
                    return null;

                return b.Source;
            }

            /// <summary>
            /// Finds the longest registered prefix of the key and walks the rest of the key as
            /// properties of that binding's Source. For example, with key A·B·C (· being
            /// PropertyDelimenter) and only A registered, the result is A's Source.B.C.
            /// </summary>
            public Object FindBindingObject(String bindingKey)
            {
                IBinding b = null;
                String partBindingKey = FindIBinding(bindingKey, out b);

                if (b == null)
                    return null;

                if (partBindingKey == bindingKey)
                    return b.Source;

                // Skips the delimiter after the prefix, which assumes PropertyDelimenter is one
                // character long.
                String sourceCompPropPath = bindingKey.Substring(partBindingKey.Length + 1, bindingKey.Length - partBindingKey.Length - 1);

                return FindRealObject(b.Source, sourceCompPropPath);
            }

            /// <summary>
            /// Walks the path left to right, reading one public property per segment by reflection.
            /// It returns null as soon as an intermediate value is null or a named property does
            /// not exist.
            /// </summary>
            private Object FindRealObject(Object source, String propertyPath)
            {
                if (source == null)
                    return null;

                int pos = propertyPath.IndexOf(ComponentBindingEntry.PropertyDelimenter);
                if (pos == -1)
                {
                    PropertyInfo srcPropInfo = source.GetType().GetProperty(propertyPath);
                    if (srcPropInfo != null)
                        return srcPropInfo.GetValue(source, null);
                    else
                        return null;
                }

                String partPropPath = propertyPath.Substring(0, pos);
                String remainingPropPath = propertyPath.Substring(pos + 1, propertyPath.Length - pos - 1);
                PropertyInfo pi = source.GetType().GetProperty(partPropPath);
                if (pi != null)
                    return FindRealObject(pi.GetValue(source, null), remainingPropPath);

                return null;
            }

            /// <summary>
            /// Recursively drops the last delimited segment until the dictionary holds the key. It
            /// returns the matched key with its binding, or null for both when even the first
            /// segment is not registered.
            /// </summary>
            private String FindIBinding(String bindingKey, out IBinding binding)
            {
                if (_bindingDictionary.TryGetValue(bindingKey, out binding))
                    return bindingKey;

                int pos = bindingKey.LastIndexOf(ComponentBindingEntry.PropertyDelimenter);
                if (pos == -1)
                {
                    binding = null;
                    return null;
                }

                String partBindingKey = bindingKey.Substring(0, pos);
                return FindIBinding(partBindingKey, out binding);
            }
        }
        #endregion
    }
}
