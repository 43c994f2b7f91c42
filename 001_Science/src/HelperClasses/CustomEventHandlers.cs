// Only holds delegate types shared by the helper controls; the files using them import it as a namespace.
namespace Science.HelperClasses.CustomEventHandlers
{
        #region event handlers

        /// <summary>
        /// Passes the address the reader currently has together with its decoded details.
        /// </summary>
        public delegate void PCanParametersEventHandler(object _sender, byte _currentPCanAddr, PCanReaderInfo _pcanParams);

        public delegate void PCanAddressEventHandler(object _sender, byte _currentPCanAddr);

        public delegate void TagIdEventHandler(object _sender, string _tagID);

        public delegate void CollectionNameEventHandler(object _sender, string _collectionName);

        /// <summary>
        /// Used where a single tag changes inside a named collection.
        /// </summary>
        public delegate void CollectionNameAndTagIdEventHandler(object _sender, string _collectionName, string _tagID);

        public delegate void CollectionNameAndListEventHandler(object _sender, string _collectionName, string[] _epcList);

        #endregion
}
