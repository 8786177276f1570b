using System;
using System.Data;

namespace LibraryReader.Entities
{
    /// <summary>
    /// The type of a profile file, read from its "ProfileType" item.
    /// </summary>
    public class DefaultProfile
    {
        public ProfileTypes ProfileType { get; set; }

        public DefaultProfile()
        {
            ProfileType = ProfileTypes.LibraryReader;
        }

        /// <summary>
        /// A file with no ProfileType item, or one that names no known type, is of type None.
        /// </summary>
        public DefaultProfile(string FilePath)
        {
            DataSet _dsProfile = SettingUtils.ProfileTable_LoadFromFile(FilePath);
            string type = SettingUtils.ProfileTable_GetStringValue(_dsProfile, "ProfileType");
            ProfileType = Enum.TryParse(type, out ProfileTypes value) && Enum.IsDefined(typeof(ProfileTypes), value) ? value : ProfileTypes.None;
        }
    }
}
