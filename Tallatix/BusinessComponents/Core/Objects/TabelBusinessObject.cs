/*
 * Holds a fixed id, parent id and two image ids next to an arbitrary display object, and produces
 * that object's display text through a caller-supplied delegate. When the display object reports a
 * change, the wrapper re-raises it as a change of its own DisplayValue, so anything listening to
 * the wrapper learns that the text may differ.
 */
using Tallatix.BusinessComponents.Core.Objects.Interfaces;
using System.ComponentModel;

namespace Tallatix.BusinessComponents.Core.Objects
{
    public class TabelBusinessObject : ITabelBusinessObject, INotifyPropertyChanged
    {
        #region constant fields
        /// <summary>
        /// This single name is reported for every forwarded change, whichever property of the
        /// display object actually changed.
        /// </summary>
        private const string DisplayValuePropertyName = "DisplayValue";
        #endregion

        #region fields
        private int _id;
        private int _parentId;
        private int _imageId;
        private int _selectedImageId;

        private object _displayObj;
        private GetDisplayValue _getDisplayValue;
        #endregion

        #region constructors
        public TabelBusinessObject(int id, int parentId, int imageId, int selectedImageId, object displayObj, GetDisplayValue getDisplayValue)
        {
            this._id = id;
            this._parentId = parentId;
            this._imageId = imageId;
            this._selectedImageId = selectedImageId;
            this._displayObj = displayObj;
            this._getDisplayValue = getDisplayValue;

            INotifyPropertyChanged notifyObject;

            // Only display objects that implement INotifyPropertyChanged are subscribed; any other
            // object never causes this wrapper to raise PropertyChanged.
            if ((notifyObject = displayObj as INotifyPropertyChanged) != null)
            {
                notifyObject.PropertyChanged += new PropertyChangedEventHandler(notifyObject_PropertyChanged);
            }
        }
        #endregion 

        #region properties
        public object DisplayObject
        {
            get
            {
                return _displayObj;
            }
        }

        public string DisplayValue
        {
            get
            {
                // The text is not cached: each read calls the delegate with the display object, so
                // it follows the object's current state.
                return _getDisplayValue(_displayObj);
            }
        }

        public int Id
        {
            get
            {
                return _id;
            }
        }

        public int ImageId
        {
            get
            {
                return _imageId;
            }
        }

        public int SelectedImageId
        {
            get
            {
                return _selectedImageId;
            }
        }

        public int ParentId
        {
            get
            {
                return _parentId;
            }
        }
        #endregion

        #region events
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region methods
        private void notifyObject_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // With no subscribers attached, the incoming change is simply ignored.
            if (this.PropertyChanged != null)
            {
                // The sender becomes this wrapper rather than the display object, and the property
                // name carried in e is dropped.
                this.PropertyChanged(this, new PropertyChangedEventArgs(DisplayValuePropertyName));
            }
        }
        #endregion
    }
}
