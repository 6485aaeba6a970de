namespace Valvavel.ServiceCloud.Services.TaxIdNumber.Views
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Base of the wizard's simple pages: binds labels and buttons to the page's view model and shows the
    /// page while the view model's PageVisible is set; a shown page's controls read the view model.
    /// </summary>
    public class WizardPage : UserControl
    {
        private readonly BindingSource _bindingSource = new BindingSource();
        private INotifyPropertyChanged _viewModel;
        private int _top = 10;

        public WizardPage()
        {
            Size = new Size(393, 440);
            Font = new Font("Tahoma", 8.25F);
        }

        protected void SetViewModel(INotifyPropertyChanged viewModel)
        {
            if (_viewModel != null)
            {
                _viewModel.PropertyChanged -= ViewModelPropertyChanged;
            }
            _viewModel = viewModel;
            if (viewModel != null)
            {
                _bindingSource.DataSource = viewModel;
                viewModel.PropertyChanged += ViewModelPropertyChanged;
                Visible = (bool)viewModel.GetType().GetProperty("PageVisible").GetValue(viewModel, null);
            }
        }

        protected Label AddLabel(string property, int height)
        {
            var label = new Label { Left = 10, Top = _top, Width = 370, Height = height, Name = "label" + property };
            label.DataBindings.Add("Text", _bindingSource, property, true);
            Controls.Add(label);
            _top += height + 8;
            return label;
        }

        protected Button AddButton(string text, string visibleProperty, EventHandler click)
        {
            var button = new Button { Left = 10, Top = _top, Width = 200, Height = 23, Text = text };
            if (visibleProperty != null)
            {
                button.DataBindings.Add("Visible", _bindingSource, visibleProperty, true);
            }
            button.Click += click;
            Controls.Add(button);
            _top += 31;
            return button;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                ReadBindings();
            }
        }

        // Mono's BindingSource passes no PropertyChanged of its single object on, and its ErrorProvider asks no
        // IDataErrorInfo: as a validating binding (an ErrorProvider over the view model) does, the page asks the
        // view model for the error of each bound column (which sets the column's verdict), then its controls read
        // the view model again.
        private void ReadBindings()
        {
            var errorInfo = _viewModel as IDataErrorInfo;
            foreach (Control control in Controls)
            {
                foreach (Binding binding in control.DataBindings)
                {
                    if (errorInfo != null)
                    {
                        _ = errorInfo[binding.BindingMemberInfo.BindingField];
                    }
                }
            }
            foreach (Control control in Controls)
            {
                foreach (Binding binding in control.DataBindings)
                {
                    binding.ReadValue();
                }
            }
        }

        private void ViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "PageVisible")
            {
                Visible = (bool)sender.GetType().GetProperty("PageVisible").GetValue(sender, null);
            }
        }
    }
}
