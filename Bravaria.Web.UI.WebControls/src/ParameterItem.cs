/*
 * A name and value pair stored in a lazily created StateBag, saved, restored and tracked through
 * explicit IStateManager members so ParameterItemCollection can keep it in view state. The
 * remembered tracking flag starts tracking on a bag created late, and SetDirty marks every stored
 * key for the next save. A separate case-insensitive bag backs IAttributeAccessor and is not part
 * of the saved state.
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
    /// ParameterItem 的摘要说明。
    /// </summary>
    public class ParameterItem:IStateManager,System.Web.UI.IAttributeAccessor
    {
        [Category("Behavior"),
        Description("参数名称"),
        DefaultValue("")]
        public string ParameterName
        {
            set
            {
                ViewState["ParameterName"]=value;
            }
            get
            {
                // Both getters return an empty string for unset or non-string values.
                string pn=ViewState["ParameterName"] as string;
                if(pn==null)
                {
                    return string.Empty;
                }
                return pn; 
            }
        }
        [Category("Behavior"),
        Description("参数值"),
        DefaultValue("")]
        public string ParameterValue
        {
            set
            {
                ViewState["ParameterValue"]=value;
            }
            get
            {
                string pv=ViewState["ParameterValue"] as string;
                if(pv==null)
                {
                    return string.Empty;
                }
                return pv;
            }
        }
        #region 

        /// <summary>
        /// Kept so that a bag created after TrackViewState still tracks.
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
                    // Without this, values set after TrackViewState on a late-created bag would
                    // not be saved.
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
                // With no bag there is nothing to mark; ParameterItemCollection calls this on Add
                // while tracking and before a full save.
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
            // A null state is ignored; going through the ViewState property creates the bag if
            // needed.
            if(state!=null)
            {
                ((IStateManager)ViewState).LoadViewState(state);
            }
        }
        object IStateManager.SaveViewState()
        {
            // Null without a bag; otherwise only the dirty values.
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
                        // Keys are compared ignoring case.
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
            // False until Attributes has been read at least once.
            return _attributesBag!=null && _attributes.Count>0;
        }

        public string GetAttribute(string key)
        {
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
        public ParameterItem()
        {

        }
    }
}
