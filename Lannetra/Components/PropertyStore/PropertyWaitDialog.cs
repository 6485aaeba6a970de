/*
 * Shows a modal marquee dialog that waits until every watched boolean property reads false, then
 * ends with OK; the button ends it with Cancel. Properties come as objects or as names looked up
 * in a named store. The condition is checked before showing, after handlers are attached on Load,
 * and on each change event. Handlers are detached when the wait ends or the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Lannetra.Components.PropertyStore
{
	public sealed class PropertyWaitDialog : Form
	{
		#region Fields

		private readonly IProperty[] _properties;
		private readonly string _propertyStoreName;
		private readonly string[] _propertyNames;

		private IContainer components;
		private Label labelHint;
		private Button buttonCancel;
		private ProgressBar progressBar;

		#endregion

		#region Constructors

		public PropertyWaitDialog(string title, string hint, string propertyStoreName, string[] propertyNames)
		{
			InitializeComponent();
			Text = title;
			labelHint.Text = hint;
			_propertyStoreName = propertyStoreName;
			_propertyNames = propertyNames;
		}

		public PropertyWaitDialog(string title, string hint, IProperty[] properties)
		{
			InitializeComponent();
			Text = title;
			labelHint.Text = hint;
			_properties = properties;
		}

		#endregion

		#region Event-Handlers

		private void PropertyWaitDialog_Load(object sender, EventArgs e)
		{
			// Attaching before checking means a change that lands between the two steps still
			// triggers a recheck.
			AddEventHandlers(true);
			if (CheckProperties())
			{
				AddEventHandlers(false);
				CancelDialog(true);
			}
		}

		private void PropertyWaitDialog_FormClosed(object sender, FormClosedEventArgs e)
		{
			AddEventHandlers(false);
		}

		private void AddEventHandlers(bool addvise)
		{
			if (_properties != null)
			{
				foreach (IProperty p in _properties)
				{
					if (addvise)
					{
						p.PropertyChanged += OnPropertyChanged;
					}
					else
					{
						p.PropertyChanged -= OnPropertyChanged;
					}
				}
			}
			else
			{
				IPropertyStore v = PropertyStoreFactory.GetInstance(_propertyStoreName);
				if (v != null)
				{
					if (addvise)
					{
						v.PropertyChanged += OnPropertyChanged;
					}
					else
					{
						v.PropertyChanged -= OnPropertyChanged;
					}
				}
			}
		}

		private void OnPropertyChanged(object sender, PropertyChangeEventArgs e)
		{
			// Invoke runs the check and the close on the form's UI thread, since the event may
			// come from another thread.
			Invoke(new Action(() =>
				{
					if (CheckProperties())
					{
						AddEventHandlers(false);
						CancelDialog(true);
					}
				}));
		}

		/// <summary>
		/// Passes only if every entry is non-null, valid, typed bool and holds false; anything else
		/// keeps the dialog waiting. An empty list passes, because TrueForAll returns true when
		/// there are no elements.
		/// </summary>
		private static bool CheckProperties(List<IProperty> properties)
		{
			return properties.TrueForAll(property =>
				{
					if (property != null && property.Valid && property.PropertyType == typeof(bool))
					{
						PropertyValue value = property.GetValue();
						if (value != null && value.PropertyType == typeof(bool))
						{
							return !(bool)value;
						}
					}
					return false;
				});
		}

		private bool CheckProperties()
		{
			if (_properties != null)
			{
				return CheckProperties(_properties.ToList());
			}

			if (_propertyNames != null)
			{
				IPropertyStore propertyStore = PropertyStoreFactory.GetInstance(_propertyStoreName);
				if (propertyStore != null)
				{
					// Names with no property are skipped, so they never block; if none resolve,
					// the empty list passes.
					return CheckProperties(_propertyNames
					.Aggregate(new List<IProperty>(), (list, name) =>
					           	{
					           		IProperty property = propertyStore.GetProperty(name);
					           		if (property != null)
					           		{
					           			list.Add(property);
					           		}
					           		return list;
					           	}));
				}
			}
			// Without properties, names or a found store, the wait never completes and only Cancel
			// ends it.
			return false;
		}

		private void CancelDialog(bool ok)
		{
			DialogResult = ok ? DialogResult.OK : DialogResult.Cancel;
			Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			CancelDialog(false);
		}

		#endregion

		#region Methodes

		/// <summary>
		/// Returns OK without showing when the condition already holds; because this is a new
		/// method, calls through a Form reference bypass it.
		/// </summary>
		public new DialogResult ShowDialog()
		{
			if (CheckProperties())
			{
				return DialogResult.OK;
			}
			return base.ShowDialog();
		}

		#endregion

		#region Disposable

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
			labelHint = new Label();
			buttonCancel = new Button();
			progressBar = new ProgressBar();
			SuspendLayout();
			labelHint.AutoSize = true;
			labelHint.Location = new System.Drawing.Point(12, 31);
			labelHint.Name = "labelHint";
			labelHint.Size = new System.Drawing.Size(48, 13);
			labelHint.TabIndex = 0;
			labelHint.Text = "labelHint";
			labelHint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new System.Drawing.Point(299, 134);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size(90, 28);
			buttonCancel.TabIndex = 1;
			buttonCancel.Text = "Abbrechen";
			buttonCancel.UseVisualStyleBackColor = true;
			buttonCancel.Click += buttonCancel_Click;
			progressBar.Location = new System.Drawing.Point(12, 96);
			progressBar.MarqueeAnimationSpeed = 30;
			progressBar.Name = "progressBar";
			progressBar.Size = new System.Drawing.Size(377, 23);
			progressBar.Style = ProgressBarStyle.Marquee;
			progressBar.TabIndex = 2;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = buttonCancel;
			ClientSize = new System.Drawing.Size(401, 178);
			Controls.Add(progressBar);
			Controls.Add(buttonCancel);
			Controls.Add(labelHint);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "PropertyWaitDialog";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "PropertyWaitDialog";
			FormClosed += PropertyWaitDialog_FormClosed;
			Load += PropertyWaitDialog_Load;
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}
