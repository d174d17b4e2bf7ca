/*
 * Serves CustomJoinVm configurations stored under a per-folder path, with instances obtained
 * through CacheManager keyed by the folder name. The factory delegate only builds a new repository
 * when the cache calls it. When all configurations have been read, each item's types are checked
 * before the list passes to the base class.
 */
using System.Collections.Generic;
using System.IO;
using ObvaRen.Repository.Common;
using ObvaRen.Repository.Repositories.Implementations;
using ObvaRen.Revit.FramingExtensions4D.Classes.Cache.GlobalCache;
using ObvaRen.Revit.FramingExtensions4D.Classes.Utils;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.ViewModel
{
    public class CachedCustomJoinVmRepository : GenericRepository<CustomJoinVm>
    {
        private readonly string _folderName;

        private CachedCustomJoinVmRepository(string folderName) : base(isUsed: false)
        {
            _folderName = folderName;
            Init();
        }

        public static CachedCustomJoinVmRepository GetCachedRepository(string folderName)
        {
            return CacheManager.Get<CachedCustomJoinVmRepository>(folderName,
                getDataDelegate: () =>
                {
                    return new CachedCustomJoinVmRepository(folderName);
                });
        }

        protected override IEnumerable<DeserializedObjectFromFile<CustomJoinVm>> OnAllConfigurationsWasReadFromRepository(
            IEnumerable<DeserializedObjectFromFile<CustomJoinVm>> configs)
        {
            // Any exception from type checking is swallowed, so the configs still reach the base
            // unchanged, but the first failure also stops checking the remaining items.
            try
            {
                // If GlobalBeamsCache is null, the checker receives a null filter instead of
                // throwing here.
                var typeChecker = new TypesChecker(GLOBAL_SETTINGS.GlobalBeamsCache?.LastSeenTypesFilter);
                foreach (var configVm in configs)
                {
                    TemporalyFindTypesByIdCustomConnectionHelper.CheckTypes(configVm.Item, typeChecker);
                }
            }
            catch
            {
                // ignored
            }
            return base.OnAllConfigurationsWasReadFromRepository(configs);
                
        }

        public override string GetPath()
        {
            // For folder "X" this yields main tool folder\CustomFramingJoins\X\CONF_PREFIX, where
            // the last part is a file pattern.
            return Path.Combine(ConfigurationRepositoryPathUtils.GetFramingToolsMainToolFolder(),
                                "CustomFramingJoins",
                                _folderName, // folder
                                GLOBAL_PARAMETERS.CONF_PREFIX); //pattern
        }
    }
}
