/*
 * Loads and saves settings of type T, from a default place or a given stream.
 */
using System.IO;

namespace ArcGISCommon
{
    public interface ISettingsManager<T>
    {
        T LoadSettings();

        T LoadSettings(Stream inputStream);

        void SaveSettings(T settings);

        void SaveSettings(T settings, Stream outputStream);
    }
}
