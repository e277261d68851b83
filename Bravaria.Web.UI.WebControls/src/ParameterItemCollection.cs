using System;
using System.ComponentModel.Design.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Permissions;

namespace Bravaria.Web.UI.WebControls
{
    /// <summary>
    /// ParameterItemCollection 集合类.
    /// </summary>
    public class ParameterItemCollection:System.Collections.IList,IStateManager
    {
        /// <summary>
        /// Backing list of ParameterItem entries, read back through an "as" cast.
        /// </summary>
        private System.Collections.ArrayList fields=new System.Collections.ArrayList();
        public ParameterItemCollection()
        {
        
        }
        public ParameterItem this[int index]
        {
            set
            {
                if(value==null)
                {
                    value=new ParameterItem();
                }
                try
                {
                    this.fields[index]=value;
                }
                catch
                {
                    fields.Add(new ParameterItem());
                }
                if(isTracking)
                {
                    ((IStateManager)value).TrackViewState();
                    this.dirtyObject=true;
                }

           }
            get
            {
                // Reading an index outside the list returns a new, detached ParameterItem instead
                // of throwing. Changes made to that item are not kept.
                try
                {
                    return this.fields[index] as ParameterItem;

                }
                catch
                {
                    return new ParameterItem();
                }
                
            }
        
        }
        public int Add(Bravaria.Web.UI.WebControls.ParameterItem item)
        {
            // Null is refused before the list changes.
            if(item==null)
            {
                throw new System.ArgumentNullException("item");
            }
            this.fields.Add(item);
            // While tracking, the new item tracks and marks all its keys dirty, so values set
            // before adding are still saved.
            if(isTracking)
            {
                ((IStateManager)item).TrackViewState();
                item.SetDirty();
            }
            // Returns the index of the appended item: with 2 items held, this returns 2.
            return this.fields.Count-1;
        }
        public void Clear()
        {
            this.fields.Clear();
            // Only changes made after tracking starts flag the collection dirty.
            if(isTracking)
            {
                dirtyObject=true;
            }
        }
        public void Insert(int index,Bravaria.Web.UI.WebControls.ParameterItem item)
        {
            if(item==null)
            {
                throw new System.ArgumentNullException("item");
            }
            this.fields.Insert(index,item);
            // The whole collection is flagged dirty because later items shift position.
            if(isTracking)
            {
                ((IStateManager)item).TrackViewState();
                this.dirtyObject=true;
            }
        }
        public void RemoveAt(int index)
        {

            // An out-of-range index throws before the dirty flag is touched.
            this.fields.RemoveAt(index);
            if(isTracking)
            {
                this.dirtyObject=true;
            }
        }
        public void Remove(Bravaria.Web.UI.WebControls.ParameterItem item)
        {
            if(item==null)
            {
                throw new System.ArgumentNullException("移出对象不能为null");
            }
            // Removing an item that is not held still flags the collection dirty while tracking.
            this.fields.Remove(item);
            if(isTracking)
            {
                this.dirtyObject=true;
            }
        }
        #region IList成员

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }


        object System.Collections.IList.this[int index]
        {
            get
            {
                return this.fields[index];
            }
            set
            {
                // Goes through the typed setter; a value that is not a ParameterItem fails the cast.
                this[index]=(ParameterItem)value;
            }
        }

        public void Insert(int index, object value)
        {
            if(value==null)
            {
                throw new ArgumentNullException();
            }
            if(!(value is ParameterItem))
            {
                throw new ArgumentException("插入的对象类型必须为FieleItem");
            }
            this.Insert(index,(ParameterItem)value);
        }

        public void Remove(object value)
        {
            if(value==null)
            {
                throw new ArgumentNullException("移出对象不能为null");
            }
            if(!(value is ParameterItem))
            {
                throw new ArgumentException("移出对象无效");
            }
            // Goes through the typed Remove, which sets the dirty flag while tracking.
            this.Remove((ParameterItem)value);
                
        }

        public bool Contains(object value)
        {
            // An argument that is not a ParameterItem becomes null, so the result is true only if
            // a null entry exists.
            return this.fields.Contains(value as ParameterItem);
        }

        public int IndexOf(object value)
        {
            if(value==null)
            {
                throw new ArgumentNullException("索引的对象不能null");
            }
            if(!(value is ParameterItem))
            {
                throw new ArgumentException("索引对象无效");
            }
            return this.fields.IndexOf(value as ParameterItem);
        }

        public int Add(object value)
        {
            if(value==null)
            {
                throw new System.ArgumentNullException("添加对象不能null");
            }
            if(!(value is ParameterItem))
            {
                throw new ArgumentException("添加对象无效必须为ParameterItem");    
            }
            // Goes through the typed Add, so the item is tracked and marked dirty while tracking.
            return this.Add((ParameterItem)value);
        }

        public bool IsFixedSize
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region ICollection 成员

        public bool IsSynchronized
        {
            get
            {
                return false;
            }
        }

        public int Count
        {
            get
            {
                return this.fields.Count;
            }
        }

        public void CopyTo(Array array, int index)
        {
            this.fields.CopyTo(array,index);
        }

        public object SyncRoot
        {
            get
            {
                // The collection itself serves as the lock object.
                return this;
            }
        }

        #endregion

        #region IEnumerable 成员

        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.fields.GetEnumerator();
        }

        #endregion

        #region IStateManager 成员
        bool isTracking=false;
        /// <summary>
        /// Passes tracking on to every held item. Later additions are handled in Add and Insert.
        /// </summary>
        public void TrackViewState()
        {
            this.isTracking=true;
            foreach(ParameterItem field in fields)
            {
                ((System.Web.UI.IStateManager)field).TrackViewState();
            }
        }

        public bool IsTrackingViewState
        {
            get
            {
                return this.isTracking;
            }
        }
		bool dirtyObject=false;
        /// <summary>
        /// State is a Pair when dirtyObject is set and a Triplet otherwise. LoadViewState
        /// distinguishes them by type, and null means nothing is saved.
        /// </summary>
        public object SaveViewState()
        {
            if(this.dirtyObject)
            {
                System.Collections.ArrayList indexlist=new System.Collections.ArrayList(this.Count);
                System.Collections.ArrayList trackedl=new System.Collections.ArrayList(this.Count);
                for(int i=0;i<this.Count;i++)
                {
                ParameterItem field=this.fields[i] as ParameterItem;
                indexlist.Add(i);
                // A dirty item saves all its keys, not only the changed ones.
                field.SetDirty();
                trackedl.Add(((IStateManager)field).SaveViewState());
                }
                if(indexlist.Count>0)

                {
                    //有添加
                    
                    return new Pair(indexlist,trackedl);
                }
                else
                {
                          return null;
                }
            }
            else
            {
                //如果isdirtyobject==false的时候，用grap来处理
                System.Collections.ArrayList indexesList=new System.Collections.ArrayList(this.Count);
				System.Collections.ArrayList notChanged=new System.Collections.ArrayList(this.Count);
                System.Collections.ArrayList allChanges=new System.Collections.ArrayList(this.Count);
                for(int i=0;i<this.Count;i++)
                {
                    ParameterItem field=this.fields[i] as ParameterItem;
                    object tracked=((IStateManager)field).SaveViewState();
                    if(tracked!=null)
                    {
                        allChanges.Add(tracked);
                        indexesList.Add(i);
                    }
                }
                if(indexesList.Count>0)
                {
                    return new Triplet(indexesList,notChanged,allChanges);
                }
                else
                {
                    return null;
                }
            }
            
            return null;
        }

        /// <summary>
        /// Loads into the items held, adding items for saved entries past them. A null state
        /// changes nothing.
        /// </summary>
        public void LoadViewState(object state)
        {
            if(state==null)
            {
                return;
            }
            if(state is System.Web.UI.Pair)
            {
                // The dirty flag is kept so the next save again uses the Pair shape.
                this.dirtyObject=true;
                System.Web.UI.Pair dirty=(Pair)state;
                object indexes=dirty.First;
                object changedFields=dirty.Second;
                System.Collections.ArrayList indexesList=changedFields as System.Collections.ArrayList;
                // The saved entries stand for the whole collection: item i receives saved entry i,
                // missing items are added and items past the saved count are dropped.
                for(int i=0;i<indexesList.Count;i++)
                {
                    if(i==this.Count)
                    {
                        this.Add(new ParameterItem());
                    }
                    ParameterItem Field=this.fields[i] as ParameterItem;
                    ((System.Web.UI.IStateManager)Field).LoadViewState(indexesList[i]);
                }
                this.fields.RemoveRange(indexesList.Count,this.Count-indexesList.Count);
            }
            else 
            {
                // Any state that is not a Pair is read as a Triplet: First holds indexes and Third
                // holds item states.
                Triplet grap=(Triplet)state;
                System.Collections.ArrayList indexesList=grap.First as System.Collections.ArrayList;
                object temp=grap.Second;
                object changedFields=grap.Third;
                System.Collections.ArrayList changedList=changedFields as System.Collections.ArrayList;
                for(int i=0;i<indexesList.Count;i++)
                {
                    int index=(int)indexesList[i];
                    if(index<this.Count)
                    {
                        ParameterItem updatedField=this.fields[index] as ParameterItem;
                        ((IStateManager)updatedField).LoadViewState(changedList[i]);
                    }
                    else
                    {
                        ParameterItem newField=new ParameterItem();
                        this.Add(newField);
                        ((IStateManager)newField).LoadViewState(changedList[i]);
                    }
                }
            }
           
        }

        #endregion
    }
}
