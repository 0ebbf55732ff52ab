/*
 * Creates and caches property masters for the two games, picking the game either from a GameId or
 * from which marker file exists in an installation folder. Folder-based calls go through
 * CreatePropertyMaster, which requires a common file in the folder and keeps at most one instance
 * per game in static fields guarded by syncRoot. Dispose releases and clears both fields. The
 * IDatFile overload bypasses that cache and builds a new instance on each call.
 */
namespace CalroZo.Sdk.Properties
{
    public static partial class PropertyMasterFactory
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(f.bs.콄());

        /// <summary>
        /// Each field holds the one cached instance for its game; it is null until the first
        /// folder-based request for that game and null again after Dispose.
        /// </summary>
        private static 콍.콭 ddoPropertyMaster;
        private static 콍.콭 lotroPropertyMaster;
        private static System.Object syncRoot = new object();

        /// <summary>
        /// These getters read the fields without taking syncRoot.
        /// </summary>
        public static IPropertyMaster DdoPropertyMaster { get { return ddoPropertyMaster; } }
        public static IPropertyMaster LotroPropertyMaster { get { return lotroPropertyMaster; } }

        /// <summary>
        /// DDO is tried first, so a folder with both markers requested as DdoPropertyTypes gives
        /// DDO. Any other TEnum, or a folder lacking the matching marker, returns null. The as cast
        /// also gives null rather than throwing when the instance is not a
        /// DatPropertyMaster&lt;TEnum&gt;.
        /// </summary>
        internal static 콧.DatPropertyMaster<TEnum> GetPropertyMaster<TEnum>(string installationFolder) where TEnum : System.Enum
        {
            if (System.IO.
                File.
                Exists(
                System.IO.
                Path.
                Combine(
                    installationFolder,
                    f.bs.콎()
                    ))
                && typeof(TEnum) == typeof(CalroZo.Sdk.Ddo.DdoPropertyTypes))
            {
                return GetPropertyMaster(GameId.DDO, installationFolder) as 콧.DatPropertyMaster<TEnum>;
            }

            if (System.IO.
               File.
               Exists(
               System.IO.
               Path.
               Combine(
                   installationFolder,
                   f.bs.콾()
                   ))
               && typeof(TEnum) == typeof(콍.콐))
            {
                return GetPropertyMaster(GameId.LOTRO, installationFolder) as 콧.DatPropertyMaster<TEnum>;
            }
            return null;
        }

        internal static 콍.콭 CreatePropertyMaster
            (
            GameId game,
            string installationFolder
            )
        {
            // Every occurrence of the f.bs.켗() string is removed from the folder before paths are
            // built.
            installationFolder = installationFolder.Replace(f.bs.켗(), string.Empty);
            string datlastLoaded = System.IO.
               Path.
               Combine(
               installationFolder,
               f.bs.콹()
               );
            // This check runs before the cache is consulted, so the file must exist on every call,
            // even when an instance is already cached.
            if (!System.IO.
               File.
               Exists(
               datlastLoaded))
            {
                throw new System.ArgumentException(f.bs.켪());
            }

            lock (syncRoot)
            {
                // Only the first call per game creates an instance; later calls return it whatever
                // folder they pass. For example, a DDO request for folder A, then one for folder
                // B, both get the master built from A's file.
                if (ddoPropertyMaster == null && game == GameId.DDO)
                {
                    ddoPropertyMaster = new CalroZo.Sdk.Ddo.DdoPropertyMaster<CalroZo.Sdk.Ddo.DdoPropertyTypes>(datlastLoaded);
                }
                else if (lotroPropertyMaster == null && game == GameId.LOTRO)
                {
                    lotroPropertyMaster = new 콧.DatPropertyMaster<콍.콐>(datlastLoaded);
                }

                // Reads happen under the same lock as creation and Dispose.
                if (game == GameId.DDO)
                {
                    return ddoPropertyMaster;
                }

                if (game == GameId.LOTRO)
                {
                    return lotroPropertyMaster;
                }
            }

            // Reached only when game is neither DDO nor LOTRO, after the lock has been released.
            throw new System.
                ArgumentOutOfRangeException(f.bs.켮(), 
                f.bs.콱());
        }

        /// <summary>
        /// Creates an IPropertyMaster for either LOTRO or DDO, while you need to specify the game
        /// in <paramref name="game"/> and the installation folder in <paramref name="installationFolder"/>.
        /// </summary>
        /// <param name="game">Specifies the game, either LOTRO or DDO.</param>
        /// <param name="installationFolder">The installation folder of the game.</param>
        /// <returns>An IPropertyMaster instance which can be used to create strings from string keys.</returns>
        public static IPropertyMaster GetPropertyMaster
            (
            GameId game,
            string installationFolder
            )
        {
            return CreatePropertyMaster(
                game,
                installationFolder
                );
        }

        /// <summary>
        /// Creates an IPropertyMaster for either LOTRO or DDO, independent from installation foldes.
        /// </summary>
        /// <param name="game">Specifies the game, either LOTRO or DDO.</param>
        /// <param name="gameLogic">An instance of a Dat file to use.</param>
        /// <returns>An IPropertyMaster instance which can be used to create strings from string keys.</returns>
        public static IPropertyMaster GetPropertyMaster
            (
            GameId game,
            CalroZo.Sdk.Dat.IDatFile gameLogic
            )
        {
            // Null is rejected before the game is checked, so an invalid game together with a null
            // file gives ArgumentNullException.
            if (gameLogic == null)
            {
                throw new System.ArgumentNullException(f.bs.콞());
            }

            switch (game)
            {
                case GameId.DDO:
                    // Instances built here are not stored in the static fields, so Dispose never
                    // touches them and the caller owns them.
                    return new CalroZo.Sdk.Ddo.DdoPropertyMaster<CalroZo.Sdk.Ddo.DdoPropertyTypes>(gameLogic);
                case GameId.LOTRO:
                    return new 콧.DatPropertyMaster<콍.콐>(gameLogic);
                default:
                    throw new System.ArgumentOutOfRangeException(f.bs.켮(), f.bs.콱());
            }
        }

        internal static 콍.콭 CreatePropertyMaster(string installationFolder)
        {
            installationFolder = installationFolder.Replace(f.bs.켗(), string.Empty);

            if (!System.IO.
                File.
                Exists(
                System.IO.
                Path.
                Combine(
                    installationFolder,
                    f.bs.콹())))
            {
                throw new System.
                    ArgumentException(
                    f.bs.켪());
            }

            // The DDO marker is checked first, so a folder holding both markers is treated as DDO.
            if (System.IO.
                File.
                Exists(
                System.IO.
                    Path.
                    Combine(
                        installationFolder,
                        f.bs.콎())
                    )
                )
            {
                return CreatePropertyMaster(GameId.DDO, installationFolder);
            }

            if (System.IO.
                File.
                Exists(
                System.IO.
                    Path.
                    Combine(
                        installationFolder,
                        f.bs.콾())
                    )
                )
            {
                return CreatePropertyMaster(GameId.LOTRO, installationFolder);
            }

            // Thrown when the common file exists but neither game marker does.
            throw new System.ArgumentException(
                    f.bs.콪()
                    );
        }

        public static IPropertyMaster GetPropertyMaster
            (
            string installationFolder
            )
        {
            return CreatePropertyMaster(
                installationFolder
                );
        }

        /// <summary>
        /// Returns true only if at least one cached instance implemented IDisposable and was
        /// disposed. Both fields are cleared either way, so the next folder-based call creates
        /// fresh instances.
        /// </summary>
        public static bool Dispose()
        {
            bool workToDo = false;

            lock (syncRoot)
            {
                if (DdoPropertyMaster != null)
                {
                    if (DdoPropertyMaster is System.IDisposable dis)
                    {
                        dis.Dispose();
                        workToDo = true;
                    }
                }

                ddoPropertyMaster = null;

                if (LotroPropertyMaster != null)
                {
                    if (LotroPropertyMaster is System.IDisposable dis)
                    {
                        dis.Dispose();
                        workToDo = true;
                    }
                }

                lotroPropertyMaster = null;
            }

            return workToDo;
        }
    }
}
