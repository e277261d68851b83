/*
 * Keeps ParameterItem objects in an ArrayList behind IList and IStateManager so an owning control
 * can store them in view state. Once tracking starts, Add marks a new item dirty and other
 * structural changes set dirtyObject. SaveViewState writes a Pair with every item's full state
 * when dirtyObject is set, and a Triplet of only changed items otherwise. LoadViewState rebuilds
 * or patches the list from whichever one it gets. The typed indexer does not throw on an
 * out-of-range index or a null value.
 */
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
        /// Backing list; enumeration and CopyTo expose it directly.
        /// </summary>
        private System.Collections.ArrayList parameters=new System.Collections.ArrayList();
        public ParameterItemCollection()
        {
        
        }
        public ParameterItem this[int index]
        {
            set
            {
                if(value==null)
                {
                    // A null value is replaced by a new empty item, so this setter never stores
                    // null.
                    value=new ParameterItem();
                }
                try
                {
                    this.parameters[index]=value;
                }
                catch
                {
                    parameters.Add(new ParameterItem());
                }
                if(isTracking)
                {
                    ((IStateManager)value).TrackViewState();
                    this.dirtyObject=true;
                }

           }
            get
            {
                // Any index outside 0..Count-1 returns a new item that the collection does not
                // hold, so changes made to it are not kept.
                try
                {
                    return this.parameters[index] as ParameterItem;

                }
                catch
                {
                    return new ParameterItem();
                }
                
            }
        
        }
        public int Add(Bravaria.Web.UI.WebControls.ParameterItem item)
        {
            if(item==null)
            {
                throw new System.ArgumentNullException("item");
            }
            this.parameters.Add(item);
            if(isTracking)
            {
                ((IStateManager)item).TrackViewState();
                // SetDirty makes the new item save all its values. dirtyObject stays clear, so the
                // next save lists the item in a Triplet by index and loading appends it.
                item.SetDirty();
            }
            // Example: adding to an empty collection returns 0.
            return this.parameters.Count-1;
        }
        public void Clear()
        {
            this.parameters.Clear();
            if(isTracking)
            {
                // With no items left, the next save returns null.
                dirtyObject=true;
            }
        }
        public void Insert(int index,Bravaria.Web.UI.WebControls.ParameterItem item)
        {
            if(item==null)
            {
                throw new System.ArgumentNullException("item");
            }
            this.parameters.Insert(index,item);
            if(isTracking)
            {
                ((IStateManager)item).TrackViewState();
                // Later indexes shift, so the dirty flag makes the next save write the whole list
                // rather than per-index changes.
                this.dirtyObject=true;
            }
        }
        public void RemoveAt(int index)
        {

            this.parameters.RemoveAt(index);
            if(isTracking)
            {
                // Later items move down one index, just as with Insert, so the whole list must be
                // saved.
                this.dirtyObject=true;
            }
        }
        public void Remove(Bravaria.Web.UI.WebControls.ParameterItem item)
        {
            if(item==null)
            {
                throw new System.ArgumentNullException("移出对象不能为null");
            }
            // Removes the first match only; an absent item is ignored, but the flag is still set.
            this.parameters.Remove(item);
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
                return this.parameters[index];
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
            // Only ParameterItem values pass, so this path adds nothing else to the list.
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
            // A value of another type is looked up as null.
            return this.parameters.Contains(value as ParameterItem);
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
            // Returns -1 when the item is absent.
            return this.parameters.IndexOf(value as ParameterItem);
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
                return this.parameters.Count;
            }
        }

        public void CopyTo(Array array, int index)
        {
            this.parameters.CopyTo(array,index);
        }

        public object SyncRoot
        {
            get
            {
                // IsSynchronized is false; SyncRoot is the collection itself.
                return this;
            }
        }

        #endregion

        #region IEnumerable 成员

        public System.Collections.IEnumerator GetEnumerator()
        {
            // The enumerator fails if the list changes during enumeration.
            return this.parameters.GetEnumerator();
        }

        #endregion

        #region IStateManager 成员
        /// <summary>
        /// Set once by TrackViewState and never cleared here.
        /// </summary>
        bool isTracking=false;
        public void TrackViewState()
        {
            // Existing items are tracked so later edits to them show up in the Triplet path.
            this.isTracking=true;
            foreach(ParameterItem parameter in parameters)
            {
                ((System.Web.UI.IStateManager)parameter).TrackViewState();
            }
        }

        public bool IsTrackingViewState
        {
            get
            {
                return this.isTracking;
            }
        }
		/// <summary>
		/// Set by structural changes while tracking and by loading a Pair; nothing here clears it,
		/// so once set, every later save uses the Pair form.
		/// </summary>
		bool dirtyObject=false;
        public object SaveViewState()
        {
            if(this.dirtyObject)
            {
                // Example: three items give Pair([0, 1, 2], [s0, s1, s2]); only the second list is
                // read back, by position.
                System.Collections.ArrayList indexlist=new System.Collections.ArrayList(this.Count);
                System.Collections.ArrayList trackedList=new System.Collections.ArrayList(this.Count);
                for(int i=0;i<this.Count;i++)
                {
                ParameterItem parameter=this.parameters[i] as ParameterItem;
                indexlist.Add(i);
                // Marks all of the item's values dirty so its entry can rebuild it from nothing.
                parameter.SetDirty();
                trackedList.Add(((IStateManager)parameter).SaveViewState());
                }
                if(indexlist.Count>0)

                {
                    //有添加
                    
                    return new Pair(indexlist,trackedList);
                }
                else
                {
                          // An empty list saves null.
                          return null;
                }
            }
            else
            {
                //如果isdirtyobject==false的时候，用Triplet来处理
                System.Collections.ArrayList indexesList=new System.Collections.ArrayList(this.Count);
				System.Collections.ArrayList notChanged=new System.Collections.ArrayList(this.Count);
                System.Collections.ArrayList allChanges=new System.Collections.ArrayList(this.Count);
                for(int i=0;i<this.Count;i++)
                {
                    ParameterItem parameter=this.parameters[i] as ParameterItem;
                    // Null when the item has no bag or nothing in it is dirty; such items are left
                    // out.
                    object tracked=((IStateManager)parameter).SaveViewState();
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
                    // With no changed items, nothing is stored.
                    return null;
                }
            }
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
                // Keeps the full-list form for the next save.
                this.dirtyObject=true;
                System.Web.UI.Pair pair=(Pair)state;
                System.Collections.ArrayList changedList=pair.Second as System.Collections.ArrayList;
                // The saved entries stand for the whole collection: item i receives saved entry i,
                // missing items are added and items past the saved count are dropped.
                for(int i=0;i<changedList.Count;i++)
                {
                    if(i==this.Count)
                    {
                        this.Add(new ParameterItem());
                    }
                    ParameterItem parameter=this.parameters[i] as ParameterItem;
                    ((System.Web.UI.IStateManager)parameter).LoadViewState(changedList[i]);
                }
                // Example: four items and two saved entries remove indexes 2 and 3; an empty saved
                // list clears the collection.
                this.parameters.RemoveRange(changedList.Count,this.Count-changedList.Count);
            }
            else 
            {
                // Any state that is not a Pair is cast to Triplet.
                Triplet triplet=(Triplet)state;
                System.Collections.ArrayList indexesList=triplet.First as System.Collections.ArrayList;
                System.Collections.ArrayList changedList=triplet.Third as System.Collections.ArrayList;
                for(int i=0;i<indexesList.Count;i++)
                {
                    int index=(int)indexesList[i];
                    // Example: two items and Triplet([0, 5], [], [s0, s5]) load s0 into item 0 and
                    // append s5 as item 2, since new items go to the end.
                    if(index<this.Count)
                    {
                        ParameterItem updatedParameter=this.parameters[index] as ParameterItem;
                        ((IStateManager)updatedParameter).LoadViewState(changedList[i]);
                    }
                    else
                    {
                        ParameterItem newParameter=new ParameterItem();
                        this.Add(newParameter);
                        ((IStateManager)newParameter).LoadViewState(changedList[i]);
                    }
                }
            }
           
        }

        #endregion
    }
}
