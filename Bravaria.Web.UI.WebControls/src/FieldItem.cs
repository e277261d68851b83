/*
 * Describes one field, with two names, a value and a DataType, and keeps every property in a
 * lazily created StateBag so FieldCollection can save, restore and track it through the explicit
 * IStateManager members. A tracking flag is remembered so that a bag created after TrackViewState
 * starts tracking at once. SetDirty marks all stored keys so the next save includes them. A
 * second, case-insensitive bag backs IAttributeAccessor; it is not part of SaveViewState or
 * LoadViewState.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Permissions;

namespace Bravaria.Web.UI.WebControls
{
    /// <summary>
    /// 字段属性
    /// </summary>
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class FieldItem:IStateManager,System.Web.UI.IAttributeAccessor
    {
        /// <summary>
        /// FieldType returns VarChar when nothing has been stored.
        /// </summary>
        public enum DataType
        {
            DateTime,
            VarChar,
            Number
        }
        /// <summary>
        /// 表示当前字段的英文名称
        /// </summary>
        [Category("Behavior")]
        [Description("字段英文名称")]
        [DefaultValue("")]
        public string FieldEn
        {
            set
            {
                ViewState["FieldEn"]=value;
            }
            get
            {
                // Unset values, and stored values that are not strings, read as an empty string;
                // FieldCn and FieldValue behave the same way.
                string FieldEn=ViewState["FieldEn"] as string;
                if(FieldEn==null)
                {
                    return string.Empty;
                }
                return FieldEn;
            }
        }
        /// <summary>
        /// 当前字段中文名称
        /// </summary>
        [Category("Behavior")]
        [Description("字段中文名称")]
        [DefaultValue("")]
        public string FieldCn
        {
            set
            {
                ViewState["FieldCn"]=value;
            }
            get
            {
                string FieldCn=ViewState["FieldCn"] as string;
                if(FieldCn==null)
                {
                    return string.Empty;

                }
                return FieldCn;
            }
        }
       
        [Category("Behavior")]
        [Description("返回字段值")]
        [DefaultValue("")]
        public string FieldValue
        {
            set
            {
                ViewState["FieldValue"]=value;
            }
            get
            {
                string FieldValue=ViewState["FieldValue"] as string;
                if(FieldValue==null)
                {
                    return string.Empty;
                }
                return FieldValue; 
            }
        }

        [Browsable(true),
        Category("Behavior"),
        Description("字段类型标示")]
        public DataType FieldType
        {
            set
            {
                ViewState["FieldType"]=value;
            }
            get
            {
                // The value is stored as the enum itself and cast back on read.
                object FieldType=ViewState["FieldType"];
                if(FieldType==null)
                {
                    return DataType.VarChar;
                }
                else
                {
                    return (DataType)FieldType;
                }
            }
        }
        #region IStateManager

        /// <summary>
        /// Remembered so that bags created after TrackViewState still begin tracking.
        /// </summary>
        private bool _isTrackingViewState=false;
        private System.Web.UI.AttributeCollection _attributes;
        StateBag _attributesBag;
        private StateBag _ViewState=null;
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected StateBag ViewState
        {
            get
            {
                if(_ViewState==null)
                {
                    _ViewState=new StateBag();
                    // Without this, values set on a bag created after tracking began would not be
                    // dirty and would be missing from SaveViewState.
                    if(_isTrackingViewState)
                    {
                        ((IStateManager)_ViewState).TrackViewState();
                    }
                }
                return this._ViewState;
            }
        }
        internal void SetDirty()
        {
            if(_ViewState!=null)
            {
                // Does nothing when no bag exists yet; FieldCollection calls it so that values set
                // before tracking are written too.
                System.Collections.ICollection keys= this._ViewState.Keys;
                foreach(string key in keys)
                {
                    _ViewState.SetItemDirty(key,true);
                }

            }
        }
        bool IStateManager.IsTrackingViewState
        {
            get
            {
                return this._isTrackingViewState;
            }
        }
        void IStateManager.LoadViewState(Object state)
        {
            // Reading through the ViewState property creates the bag if needed; a null state is
            // ignored.
            if(state!=null)
            {
                ((IStateManager)ViewState).LoadViewState(state);
            }
        }

        object IStateManager.SaveViewState()
        {
            // Null when no bag exists; otherwise the bag's own result, which holds only dirty
            // values.
            if(_ViewState!=null)
            {
                return ((IStateManager)_ViewState).SaveViewState();
            }
            else
            {
                return null;
            }
        }

        void IStateManager.TrackViewState()
        {
            // Tracks the value bag if it already exists; the attribute bag is not switched here.
            this._isTrackingViewState=true;
            if(_ViewState!=null)
            {
                ((IStateManager)_ViewState).TrackViewState();
            }
        }

        #endregion

        #region IAttributeAccessor 成员

        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)
        ]
        public System.Web.UI.AttributeCollection Attributes
        {
            get
            {
                if(_attributes==null)
                {
                    if(_attributesBag==null)
                    {
                        // StateBag(true) ignores key case, so "Width" and "width" name the same
                        // attribute.
                        _attributesBag = new StateBag(true);
                        if(this._isTrackingViewState)
                        {
                            ((IStateManager)this._attributesBag).TrackViewState();
                        }
                    }
                    _attributes = new System.Web.UI.AttributeCollection(_attributesBag);
                }
                return this._attributes;
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasAttributes()
        {
            // False until Attributes has been read at least once, since that read creates the bag.
            return _attributesBag!=null && _attributes.Count>0;
        }

        public string GetAttribute(string key)
        {
            // Reading creates the attribute bag if needed; a missing key gives null.
            return Attributes[key];
        }

        public void SetAttribute(string key,string value)
        {
            this.Attributes.Add(key,value);
        }
        #endregion
        /// <summary>
        /// 构造方法
        /// </summary>
        public FieldItem()
        {

        }
    }
}
