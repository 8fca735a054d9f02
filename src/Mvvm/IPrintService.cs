/*
 * Prints from a file path or from a stream. Both overloads default the job title and the content
 * type to Pdf, the only type defined, and return a Task<bool>.
 */
using System.IO;
using System.Threading.Tasks;

namespace DevExpress.Maui.Mvvm {
    public enum PrintContentType {
        Pdf
    }

    public interface IPrintService {
        Task<bool> PrintAsync(string filePath, string jobTitle = "Print Document", PrintContentType printContentType = PrintContentType.Pdf);
        Task<bool> PrintAsync(Stream stream, string jobTitle = "Print Document", PrintContentType printContentType = PrintContentType.Pdf);
    }
}
