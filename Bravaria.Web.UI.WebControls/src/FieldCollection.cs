/*
 * Keeps an ordered list of FieldItem objects in an ArrayList and implements IList and
 * IStateManager, so an owning control can store the list in view state. After TrackViewState runs,
 * changes are recorded in one of two ways. Typed Add tracks the new item and marks all its values
 * dirty, while the indexer setter, Insert, Remove, RemoveAt and Clear set the collection-wide
 * dirtyObject flag. SaveViewState writes a Pair with every item's full state when that flag is
 * set, and otherwise a Triplet listing only items whose own state changed. LoadViewState tells the
 * two apart by type and either rebuilds the list or patches single items.
 */
using System;
using System.ComponentModel.Design.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Permissions;

namespace Bravaria.Web.UI.WebControls
{
    /// <summary>
    ///	FieldCollection 集合类.
    /// </summary>
    public class FieldCollection:System.Collections.IList,IStateManager
    {
        /// <summary>
        /// Backing list; GetEnumerator and CopyTo expose its contents directly.
        /// </summary>
        private System.Collections.ArrayList fields=new System.Collections.ArrayList();
        public FieldCollection()
        {
        
        }
        /// <summary>
        /// Setting through this indexer, once tracking has started, starts tracking on the new
        /// item and flags the collection dirty, so the replacement is saved as a structural change.
        /// </summary>
        public Bravaria.Web.UI.WebControls.FieldItem this[int index]
        {
            set
            {
                this.fields[index]=value;
                if(isTracking)
                {
                    ((IStateManager)value).TrackViewState();
                    this.dirtyObject=true;
                }
            }
            get
            {
                return this.fields[index] as FieldItem;
            }
        
        }
        /// <summary>
        ///	添加一个fieldItem类
        /// </summary>
        public int Add(Bravaria.Web.UI.WebControls.FieldItem item)
        {
            if(item==null)
            {
                throw new System.ArgumentNullException("item");
            }
            this.fields.Add(item);
            if(isTracking)
            {
                ((IStateManager)item).TrackViewState();
                // SetDirty marks every value already in the item so its full state is saved. The
                // collection flag stays clear, so the next save takes the Triplet path and lists
                // the new item by index, and LoadViewState then appends it.
                item.SetDirty();
            }

            // The returned index is the new last position: adding to a three-item list returns 3.
            return this.fields.Count-1;
        }
        /// <summary>
        ///	清空集合
        /// </summary>
        public void Clear()
        {
            this.fields.Clear();
            if(isTracking)
            {
                // Clearing while tracking switches saving to the Pair form; with no items left,
                // that save returns null.
                dirtyObject=true;
            }
        }
        public void Insert(int index,Bravaria.Web.UI.WebControls.FieldItem item)
        {
            if(item==null)
            {
                throw new System.ArgumentNullException("item");
            }
            this.fields.Insert(index,item);
            if(isTracking)
            {
                ((IStateManager)item).TrackViewState();
                // Insertion shifts the indexes of later items, so per-index Triplet state would no
                // longer line up; the dirty flag makes the next save write the whole list instead.
                this.dirtyObject=true;
            }
        }
        /// <summary>
        ///移除一个指定的字段
        /// </summary>
        public void RemoveAt(int index)
        {
            this.fields.RemoveAt(index);
            if(isTracking)
            {
                // Removal shifts later indexes just as insertion does, hence the dirty flag.
                this.dirtyObject=true;
            }
        }
        public void Remove(Bravaria.Web.UI.WebControls.FieldItem item)
        {
            if(item==null)
            {
                throw new System.ArgumentNullException("移出对象不能为null");
            }
            // ArrayList.Remove drops only the first matching item and does nothing if it is
            // absent; the dirty flag is still set while tracking.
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


        /// <summary>
        /// The untyped setter goes through the typed one; a value that is not a FieldItem fails
        /// the cast.
        /// </summary>
        object System.Collections.IList.this[int index]
        {
            get
            {
                return this.fields[index];
            }
            set
            {
                this[index]=(FieldItem)value;
            }
        }

        public void Insert(int index, object value)
        {
            if(value==null)
            {
                throw new ArgumentNullException();
            }
            // Only FieldItem values pass, so this path adds nothing else to the list.
            if(!(value is FieldItem))
            {
                throw new ArgumentException("插入的对象类型必须为FieleItem");
            }
            this.Insert(index,(FieldItem)value);
        }

        public void Remove(object value)
        {
            if(value==null)
            {
                throw new ArgumentNullException("移出对象不能为null");
            }
            if(!(value is FieldItem))
            {
                throw new ArgumentException("移出对象无效");
            }
            // This goes through the typed Remove, which flags the collection dirty while tracking.
            this.Remove((FieldItem)value);
                
        }

        public bool Contains(object value)
        {
            // A value of any other type is looked up as null.
            return this.fields.Contains(value as FieldItem);
        }

        public int IndexOf(object value)
        {
            if(value==null)
            {
                throw new ArgumentNullException("索引的对象不能null");
            }
            if(!(value is FieldItem))
            {
                throw new ArgumentException("索引对象无效");
            }
            // Returns -1 when the item is not in the list.
            return this.fields.IndexOf(value as FieldItem);
        }

        public int Add(object value)
        {
            if(value==null)
            {
                throw new System.ArgumentNullException("添加对象不能null");
            }
            if(!(value is FieldItem))
            {
                throw new ArgumentException("添加对象无效必须为FieldItem");    
            }
            // The untyped Add goes through the typed Add, so after TrackViewState the item is
            // tracked and marked dirty.
            return this.Add((FieldItem)value);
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
            // Copies references to the items, not copies of the items.
            this.fields.CopyTo(array,index);
        }

        public object SyncRoot
        {
            get
            {
                // IsSynchronized is false; callers who lock on SyncRoot lock on the collection
                // itself.
                return this;
            }
        }

        #endregion

        #region IEnumerable 成员

        public System.Collections.IEnumerator GetEnumerator()
        {
            // The ArrayList enumerator fails if the list changes while it is being enumerated.
            return this.fields.GetEnumerator();
        }

        #endregion

        #region IStateManager 成员
        /// <summary>
        /// Set by TrackViewState and cleared nowhere in this class; every typed mutation checks it.
        /// </summary>
        bool isTracking=false;
        public void TrackViewState()
        {
            // Existing items are tracked too, so later property changes on them are recorded as
            // dirty and appear in the Triplet path.
            this.isTracking=true;
            foreach(FieldItem field in fields)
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
		/// <summary>
		/// Set by structural changes while tracking and by loading a Pair, and cleared nowhere
		/// here, so once set, every later save writes the full Pair form.
		/// </summary>
		bool dirtyObject=false;
        public object SaveViewState()
        {
            if(this.dirtyObject)
            {
                // Example: two items give Pair([0, 1], [state0, state1]); LoadViewState reads only
                // the second list and matches entries to items by position.
                System.Collections.ArrayList indexlist=new System.Collections.ArrayList(this.Count);
                System.Collections.ArrayList trackedList=new System.Collections.ArrayList(this.Count);
                for(int i=0;i<this.Count;i++)
                {
                FieldItem field=this.fields[i] as FieldItem;
                indexlist.Add(i);
                // SetDirty makes each item's StateBag save all its values, not just those changed
                // since tracking, so one entry can rebuild an item from nothing.
                field.SetDirty();
                trackedList.Add(((IStateManager)field).SaveViewState());
                }
                if(indexlist.Count>0)

                {
                    //有添加
                    
                    return new Pair(indexlist,trackedList);
                }
                else
                {
                          // An empty list saves nothing, so the next load changes nothing.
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
                    FieldItem field=this.fields[i] as FieldItem;
                    // An item's state is null when it has no view state bag or nothing in the bag
                    // is dirty, and such items are left out.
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
                    // No changed items means nothing is stored.
                    return null;
                }
            }
        }

        /// <summary>
        /// Restores into the items held in the collection, adding items for saved entries past
        /// them. A null state leaves everything unchanged.
        /// </summary>
        public void LoadViewState(object state)
        {
            if(state==null)
            {
                return;
            }
            if(state is System.Web.UI.Pair)
            {
                // Loading a Pair sets the flag, so the next save writes the full list again.
                this.dirtyObject=true;
                System.Web.UI.Pair pair=(Pair)state;
                System.Collections.ArrayList changedList=pair.Second as System.Collections.ArrayList;
                // The saved entries stand for the whole collection: item i receives saved entry i,
                // missing items are added and items past the saved count are dropped.
                for(int i=0;i<changedList.Count;i++)
                {
                    if(i==this.Count)
                    {
                        // When the collection is already tracking, Add also tracks this new item.
                        this.Add(new FieldItem());
                    }
                    FieldItem field=this.fields[i] as FieldItem;
                    ((System.Web.UI.IStateManager)field).LoadViewState(changedList[i]);
                }
                // Example: five items and three saved entries remove indexes 3 and 4. The loop
                // above guarantees Count is at least the saved count, and an empty saved list
                // clears the collection.
                this.fields.RemoveRange(changedList.Count,this.Count-changedList.Count);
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
                    // Example: with three items, Triplet([1, 4], [], [s1, s4]) loads s1 into item
                    // 1 and appends a new item at index 3 for s4, because new items go to the end
                    // rather than to the saved index.
                    if(index<this.Count)
                    {
                        FieldItem updatedField=this.fields[index] as FieldItem;
                        ((IStateManager)updatedField).LoadViewState(changedList[i]);
                    }
                    else
                    {
                        FieldItem newField=new FieldItem();
                        this.Add(newField);
                        ((IStateManager)newField).LoadViewState(changedList[i]);
                    }
                }
            }
           
        }

        #endregion
    }
}
