using System;
using System.Collections.Generic;
using Engine;
using Engine.DataItems;

namespace UIControls.SpecialPanel
{
    /// <summary>
    /// <see cref="IItemDetailsService"/>-t megvalósító osztály.
    /// </summary>
    internal class ItemDetailsService : IItemDetailsService
    {
        private readonly DefaultItemDetailSource defaultDetailSource = new DefaultItemDetailSource();
        
        /// <summary>
        /// Az <see cref="IItemDetailsService"/> megvalósítója által regisztrált
        /// adatszolgáltatások.
        /// </summary>
        private List<ZenItemDetailsSource> sources = new List<ZenItemDetailsSource>();

        internal ItemDetailsService()
        {
        }

        /// <summary>
        /// 
        /// <para>
        /// <inheritdoc cref="IItemDetailsService.RegisterSource"/></para>
        /// </summary>
        /// <returns>
        /// <inheritdoc cref="IItemDetailsService.RegisterSource"/></returns>
        public bool RegisterSource(ZenItemDetailsSource source)
        {
            if (source == null) return false;                // null
            // A source already registered still reports success, so registering twice is harmless
            // and keeps one entry.
            if (sources.Contains(source)) return true;       // már tárolja őt

            sources.Add(source);
            return true;
        }

        /// <summary>
        /// <para>
        /// <inheritdoc cref="IItemDetailsService.UnregisterSource"/></para>
        /// </summary>
        /// <returns><inheritdoc cref="IItemDetailsService.UnregisterSource"/></returns>
        public bool UnregisterSource(ZenItemDetailsSource source)
        {
            if (source == null) return false;           // null paraméterrel nem vagyunk hajlandóak elbohóckodni az egésszel... csak
            // Removing an absent source also returns true; only null yields false.
            if (sources.Contains(source)) sources.Remove(source);
            return true;                                // anek örüllünk, hogy nincs is
        }

        /// <summary>
        /// 
        /// <para>
        /// <inheritdoc cref="IItemDetailsService.GetInfo"/></para>
        /// </summary>
        /// <returns><inheritdoc cref="IItemDetailsService.GetInfo"/></returns>
        public ItemDetailsInfo GetInfo(IZenItem item)
        {
            if (item == null) return null;   // szép légy

            ItemDetailsInfo info = new ItemDetailsInfo();   // legenerálom az infót

            // megkérdezem egy operation ID-t, ezzel fogom csoportosítani a munkákat!
            Engine.Operations.LoopOperation looper = UIHQ.Operation;
            // Every work item of this request shares this ID so DontNeedInfo can remove them all
            // at once.
            info.SourceGroupID = looper.GetNextID();

            // 1. lépés: lekérem, hogy az adott elemhez kik képesek infót szolgáltatni, 
            //           majd rakok egy-egy work iteme a looper, hogy ők majd fognak...
            ZenItemDetailsSource[] sources = this.FindSourceForItem(item);
            for (int i = 0; i < sources.Length; i++)
            {
                ZenItemDetailsSource source = sources[i];
                Engine.Operations.WorkItem workItem = new Engine.Operations.WorkItem(SourceAddInfo);
                workItem.ID = info.SourceGroupID;                                   // a vérzászlóm
                workItem.MethodArguments = new object[] {source, item, info };      // argjaim
                // The reference is taken before queueing, so the count cannot reach zero before
                // the work item runs and releases it.
                info.AddRef();                                                      // egy hívó léte miatt +1 referencia
                looper.AddWorkItem(workItem);                                       // sorbaállítjuk
            }

            // 2. lépés: ha üres, azaz adaptálja senki, akkor meghívjuk a default megoldást, hogy legalább valami infó legyen
            if (sources.Length <= 0)
            {
                // The default source runs synchronously, on the calling thread, only when no
                // registered source accepts the item.
                this.defaultDetailSource.AddInfo(item, info);
            }

            // 3. Mindenképpen visszaadom neki az infót,
            return info;
        }

        /// <summary>
        /// Ez az eljárás a vérzászló miatt megy le a hátsó szálon. NULL, vagy rossz tömb esetén csak simán visszatér.
        /// </summary>
        /// <param name="args">tömb, akiben objektumok vannak.</param>
        private void SourceAddInfo(object[] args)
        {
            if (args == null) return;
            // Argument order is fixed by GetInfo: source, item, info.
            if (args.Length != 3) return;

            ItemDetailsInfo info = args[2] as ItemDetailsInfo;
            if (info == null) return;
            ZenItemDetailsSource source = args[0] as ZenItemDetailsSource;
            IZenItem item = args[1] as IZenItem;

            // ha rossz típus és null volt az egyik...
            if (source == null || item == null)
            {
                // Even on bad arguments the reference taken in GetInfo must be released, or the
                // count never falls back.
                info.DecRef();              // egy hívóval kevesebb
                return;                     // szia!
            }

            // ./ha oké.
            source.AddInfo(item, info);
            info.DecRef();
        }

        /// <summary>
        /// 
        /// <para>
        /// <inheritdoc cref="IItemDetailsService.DontNeedInfo"/></para>
        /// 
        /// </summary>
        public void DontNeedInfo(ItemDetailsInfo info)
        {
            if (info == null) return;           // null esetén simán visszatérünk
            // With no outstanding references there is no queued work left to cancel.
            if (info.SourceRefCount < 1) return;// nincs ref.

            // jelezzük a háttérben működő munkának, hogy rá már ne is jöjjenek...
            info.SetCanceled(); 
            // Items already running are not stopped by removal; the canceled flag is what they can
            // see.
            UIHQ.Operation.RemoveWorkItemByID(info.SourceGroupID);
        }

        /// <summary>
        /// 
        /// <para>
        /// <inheritdoc cref="IItemDetailsService.FindSourceForItem"/></para>
        /// 
        /// </summary>
        /// <returns><inheritdoc cref="IItemDetailsService.FindSourceForItem"/></returns>
        public ZenItemDetailsSource[] FindSourceForItem(IZenItem item)
        {
            if (item == null) return new ZenItemDetailsSource[0];   // üres, ha null az argument

            // vizsgálja mindegyik, hogy képes-e rá...
            List<ZenItemDetailsSource> list = new List<ZenItemDetailsSource>();
            foreach (ZenItemDetailsSource source in this.sources)
            {
                if (source.CanGiveInfo(item)) list.Add(source);
            }

            // majd rendezi az összegyűjtötteket
            list.Sort(delegate(ZenItemDetailsSource a, ZenItemDetailsSource b)
            {
                // Sources with lower CallOrder are queued first; ties have no guaranteed order
                // since Sort is unstable.
                return a.CallOrder.CompareTo(b.CallOrder);
            });

            // visszaadjuk a listánkat
            return list.ToArray();
        }
    }
}
