/*
 * Wraps one tag serial number and derives an image file name from the characters at positions 9
 * and 10.
 */
namespace Science.HelperClasses
{
    public class TagItemObject
    {
        public TagItemObject(string _tagId)
        {
            this.TagSerNo = _tagId;
        }
        public string TagSerNo
        {
            get;
            set;
        }
        public string TagImageName
        {
            get
            {
                // The serial needs at least 11 characters, or indexing throws. For example,
                // characters 9–10 "BC" give honeycomb.png, and 'B' followed by any other letter
                // falls through to unknown.png.
                switch (this.TagSerNo[9])
                {
                    case 'B':
                        switch (this.TagSerNo[10])
                        {
                            case 'B':
                                return "honeybee.png";
                            case 'C':
                                return "honeycomb.png";
                            case 'H':
                                return "box-hive.png";
                        }
                        break;
                    case 'M':
                    case 'K':
                        return "TELID.png";
                }
                return "unknown.png";
            }
        }
    }
}
