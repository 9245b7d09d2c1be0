/*
 * Domain with a fixed GUID that owns the packed folder and packed file item types. It converts no
 * paths: CanConvert is always false, and the conversions and GetRootItems return null.
 */
using System;
using Engine.DomainSystem;
using System.Collections.Generic;

namespace Engine.DataItems.Zip
{
    class ZipDomain : Domain
    {
        private const string CName = "Zip Domain";

        public override string Name
        {
            get { return CName; }
        }

        public ZipDomain():
            base(new Guid("683D4BB5-6A1C-42FB-B049-A91D66EFA3EF"))
        {
            // Types are registered in the constructor, so GetOwnedDomainItems already lists them
            // when the domain service registers this domain.
            this.Initialize();
        }

        private void Initialize()
        {
            this.RegisterType(new DomainItemInfo(typeof(PackedFolderItem)));
            this.RegisterType(new DomainItemInfo(typeof(PackedFileItem)));
        }

        public override IEnumerable<IZenItem> GetRootItems()
        {
            // Returns null rather than an empty sequence. DomainService.GetRootItems skips null
            // results.
            return null;
        }

        public override bool CanConvert(string fullPath)
        {
            return false;
        }
        public override IZenItem Convert(string fullPath)
        {
            return null;
        }
        public override IZenItem ConvertWithHint(string fullPath, Type hintType)
        {
            return null;
        }
    }
}
