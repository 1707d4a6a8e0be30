/*
 * Holds one metadata tag. Its numeric id, field name and description are fixed at construction,
 * while the text Value and the 16-bit UintValue, which starts at 0, can be set later.
 */
namespace DuplicatePhotoFinder.Exif
{
    public sealed class ExifTag
    {
        private int _id;
        private string _description;
        private string _fieldName;
        private string _value;
        private ushort _uintValue;

        public ushort UintValue
        {
            get { return _uintValue; }
            set { _uintValue = value; }
        }
        public int Id
        {
            get { return _id; }
        }
        public string Description
        {
            get { return _description; }
        }
        public string FieldName
        {
            get { return _fieldName; }
        }
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public ExifTag(int id, string fieldName, string description)
        {
            _id = id;
            _description = description;
            _fieldName = fieldName;
            _uintValue = 0;
        }

        public override string ToString()
        {
            // Renders as description (field name) = value; an unset Value prints as nothing after
            // the equals sign.
            return string.Format("{0} ({1}) = {2}", Description, FieldName, Value);
        }
    }
}
