/*
 * Saves a stream under a file name with an optional file type category, which defaults to Any, and
 * returns a Task<bool>.
 */
using System.IO;
using System.Threading.Tasks;

namespace DevExpress.Maui.Mvvm {
    public enum PredefinedFileType {
        Any,
        Image,
        Png,
        Jpeg,
        Video,
        Pdf
    }
    public interface ISaveFilePicker {
        Task<bool> SaveAsync(Stream stream, string fileName, PredefinedFileType fileType = PredefinedFileType.Any);
    }
}
