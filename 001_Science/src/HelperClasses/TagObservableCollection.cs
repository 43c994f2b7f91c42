/*
 * Groups tag serial numbers under a collection name, holding them as TagItemObject entries in an
 * ObservableCollection so that bound views see each add and remove. It can be built from a
 * CollectionInfo by copying its name and serial list, and it turns back into a plain serial array
 * with GetTagList.
 */
using Science.XmlClasses;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Science.HelperClasses
{
    public class TagObservableCollection
    {
        public TagObservableCollection()
        {
            this.CollectionName = "";
            this.MemberObjectList = new ObservableCollection<TagItemObject>();
        }
        public TagObservableCollection(CollectionInfo _collectionInfo)
        {
            this.CollectionName = _collectionInfo.Name;
            this.MemberObjectList = new ObservableCollection<TagItemObject>();

            // Copied in list order, with no check for duplicates.
            foreach(string _tagID in _collectionInfo.TagSerNoList)
                this.MemberObjectList.Add(new TagItemObject(_tagID));
        }

        public string CollectionName
        {
            get;
            set;
        }

        public ObservableCollection<TagItemObject> MemberObjectList
        {
            get;
            set;
        }

        /// <summary>
        /// A linear scan with exact, case-sensitive string comparison.
        /// </summary>
        public bool Contains(string _tagID)
        {
            foreach (TagItemObject _item in this.MemberObjectList)
            {
                if (_item.TagSerNo == _tagID)
                    return true;
            }
            return false;
        }

        public void Remove(string _tagID)
        {
            // Removes only the first matching entry; later duplicates stay, and an unknown ID
            // changes nothing.
            int result = -1;
            for(int i = 0; i < this.MemberObjectList.Count; i++)
            {
                if (this.MemberObjectList[i].TagSerNo == _tagID)
                {
                    result = i;
                    break;
                }
            }
            if (result != -1)
                this.MemberObjectList.RemoveAt(result);
        }

        public string[] GetTagList()
        {
            List<string> result = new List<string>();

            foreach(TagItemObject _item in this.MemberObjectList)
                result.Add(_item.TagSerNo);

            // Serials come back in the collection's current order.
            return result.ToArray();
        }
    }
}
