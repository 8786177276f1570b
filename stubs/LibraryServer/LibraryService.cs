// Stands in for the library's e-book web service (MyOPAC), which can't be had here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using static System.Globalization.CultureInfo;

namespace LibraryServer
{
    public class EbookRequest
    {
        public string CardNumber { get; set; }
        public string RecordID { get; set; }
        public DateTime Time { get; set; }
    }

    // Shapes of data.json (filled by Json.NET).
#pragma warning disable CS0649
    class Reader { public int ReaderID; public string CardNumber, Password, Email, ReaderName, EndDate, AccountType; }
    class Group { public int ID; public string Name; public int GroupType; }
    class Grade { public int GradeID; public string GradeName; public List<string> Ologies; }
    class Curriculum { public string CurriculumID, CurriculumName; }
    class Ology { public string OlogyID, OlogyName; public List<Curriculum> Curricula; }
    class Document { public int ID, Type, LoanDays; public string Code, FileName, PassKey; public bool NeedRequest; }
    class Record
    {
        public string RecordID, Title, Title2, PublishYear, Publisher, PublishPlace, OlogyID, CurriculumID, Preview, Cover;
        public int RecordGroupID, NumberOfPages, NumberOfCopies;
        public List<string> Authors, AuthorAdded, Subjects;
        public List<Document> Documents;
    }
    class Data { public List<Reader> Readers; public List<Group> RecordGroups; public List<Grade> Grades; public List<Ology> Ologies; public List<Record> Records; }
#pragma warning restore CS0649

    /// <summary>Serves the MyOPAC endpoints from folder/data.json and the files in folder/files.</summary>
    public class LibraryService
    {
        const string Api = "/api/MyOPAC/";
        const StringComparison IC = StringComparison.OrdinalIgnoreCase;
        readonly string folder;
        readonly Data data;
        readonly Dictionary<string, string> tokens = new Dictionary<string, string>(); // token -> card number

        /// <summary>Requests sent through EbookRequest/Send (lock the list while reading it from another thread).</summary>
        public List<EbookRequest> Requests { get; } = new List<EbookRequest>();
        public string BaseUrl { get; private set; }

        /// <param name="folder">Holds data.json and files/; null means AppDomain.CurrentDomain.BaseDirectory.</param>
        public LibraryService(string folder = null)
        {
            this.folder = folder ?? AppDomain.CurrentDomain.BaseDirectory;
            data = JsonConvert.DeserializeObject<Data>(File.ReadAllText(Path.Combine(this.folder, "data.json"), Encoding.UTF8));
        }

        public void Start(int port)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            BaseUrl = "http://localhost:" + port;
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext ctx;
                    try { ctx = listener.GetContext(); } catch { return; }
                    ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
                }
            }) { IsBackground = true }.Start();
        }

        void Handle(HttpListenerContext c)
        {
            try
            {
                string path = c.Request.Url.AbsolutePath, method = c.Request.HttpMethod;
                if (method == "GET" && path.StartsWith("/files/", IC))
                {
                    string name = Uri.UnescapeDataString(path.Substring(7)), file = Path.Combine(folder, "files", name), ext = Path.GetExtension(name).ToLowerInvariant();
                    if (name != Path.GetFileName(name) || !File.Exists(file)) Send(c, 404, "text/plain", Encoding.UTF8.GetBytes("Not found"));
                    else Send(c, 200, ext == ".pdf" ? "application/pdf" : ext == ".png" ? "image/png" : ext == ".jpg" ? "image/jpeg" : "application/octet-stream", File.ReadAllBytes(file));
                    return;
                }
                object result = method == "POST" ? Post(c, path) : method == "GET" ? Get(c, path) : null;
                if (result == null) Send(c, 404, "text/plain", Encoding.UTF8.GetBytes("Not found"));
                else Send(c, 200, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(result)));
            }
            catch (Exception ex)
            {
                try { Send(c, 500, "text/plain", Encoding.UTF8.GetBytes(ex.Message)); } catch { }
            }
        }

        static void Send(HttpListenerContext c, int status, string type, byte[] body)
        {
            c.Response.StatusCode = status;
            c.Response.ContentType = type;
            c.Response.ContentLength64 = body.Length;
            c.Response.OutputStream.Write(body, 0, body.Length);
            c.Response.Close();
        }

        static bool Is(string path, string route) => string.Equals(path.TrimEnd('/'), Api + route, IC);

        // The id after Api + prefix, or null when the path does not start with it.
        static string Tail(string path, string prefix) =>
            path.StartsWith(Api + prefix, IC) ? Uri.UnescapeDataString(path.Substring(Api.Length + prefix.Length)) : null;

        object Post(HttpListenerContext c, string path)
        {
            string text;
            using (var reader = new StreamReader(c.Request.InputStream, Encoding.UTF8)) text = reader.ReadToEnd();
            Dictionary<string, string> b;
            try { b = JsonConvert.DeserializeObject<Dictionary<string, string>>(text); } catch { b = null; }
            b = new Dictionary<string, string>(b ?? new Dictionary<string, string>(), StringComparer.OrdinalIgnoreCase);
            string V(string key) => b.TryGetValue(key, out var v) ? v ?? "" : "";
            var q = c.Request.QueryString;

            if (Is(path, "LoginReader")) return Login(V("Username"), V("Password"));
            if (Is(path, "Reader/RequestResetPass"))
                return CheckEmail(V("CardNumber"), V("Email"), "Yêu cầu đặt lại mật khẩu đã được gửi, vui lòng kiểm tra e-mail");
            if (Is(path, "Reader/RequestExtend"))
                return CheckEmail(V("Username"), V("Email"), "Yêu cầu gia hạn thẻ đã được gửi tới thư viện");
            if (Is(path, "Book/SearchLocal"))
            {
                string any = V("Search"), olo = V("OlogyID"), cur = V("CurriculumID");
                int group = Int(V("RecordGroupID"));
                var found = data.Records.Where(r =>
                    Match(any, Fields(r)) && Match(V("Title"), r.Title) && Match(V("Author"), Authors(r)) &&
                    Match(V("Subject"), r.Subjects.ToArray()) && Match(V("PublishYear"), r.PublishYear) &&
                    (group == 0 || r.RecordGroupID == group) &&
                    (olo == "" || olo == "-1" || r.OlogyID == olo) && (cur == "" || cur == "-1" || r.CurriculumID == cur) &&
                    (V("HaveFile").ToLowerInvariant() != "true" || r.Documents.Count > 0));
                string sort = V("Sort");
                found = sort == "T_MA_SH_BA" ? found.OrderByDescending(r => r.RecordID, StringComparer.Ordinal)
                    : sort == "t_title" ? found.OrderBy(r => NoMark(r.Title), StringComparer.OrdinalIgnoreCase)
                    : sort == "t_title Desc" ? found.OrderByDescending(r => NoMark(r.Title), StringComparer.OrdinalIgnoreCase)
                    : found.OrderBy(r => r.RecordID, StringComparer.Ordinal);
                return Page(c, found.ToList(), Int(q["Index"]), Int(V("Count")));
            }
            if (Is(path, "Book/SearchOpac"))
            {
                int group = Int(q["recordgroup"]);
                bool ebook = (q["ebook"] ?? "").ToLowerInvariant() == "true";
                var found = data.Records.Where(r =>
                    Match(V("any"), Fields(r).Concat(new[] { r.PublishYear }).ToArray()) && Match(V("title"), r.Title) && Match(V("author"), Authors(r)) &&
                    Match(V("subject"), r.Subjects.ToArray()) && Match(V("year"), r.PublishYear) &&
                    (group == 0 || r.RecordGroupID == group) && (!ebook || r.Documents.Count > 0));
                return Page(c, found.OrderBy(r => r.RecordID, StringComparer.Ordinal).ToList(), Int(q["index"]), Int(q["count"]));
            }
            return null;
        }

        object Get(HttpListenerContext c, string path)
        {
            Reader me = SignedIn(c);
            string id;
            if (Is(path, "Reader/Info"))
            {
                if (me == null) return new { Success = false, Message = "Phiên đăng nhập không hợp lệ, vui lòng đăng nhập lại" };
                DateTime end = DateTime.ParseExact(me.EndDate, "yyyy-MM-dd", InvariantCulture);
                return new
                {
                    Success = true, Message = "Lấy thông tin bạn đọc thành công", me.ReaderID, me.CardNumber, me.ReaderName, PhotoUrl = "",
                    IsValid = end >= DateTime.Today,
                    Data = new[] { Item("Ngày hết hạn thẻ", end.ToString("dd/MM/yyyy", InvariantCulture)), Item("Email", me.Email), Item("Loại bạn đọc", me.AccountType) }
                };
            }
            if (Is(path, "Dictionary/HaveDocument"))
                return new
                {
                    Success = true, Message = "",
                    ListRecordGroups = data.RecordGroups.Select(GroupItem),
                    ListGrades = data.Grades.Select(g => new
                    {
                        Success = true, g.GradeID, g.GradeName, NumberOfOlogies = g.Ologies.Count,
                        NumberOfRecords = Count(r => g.Ologies.Contains(r.OlogyID)),
                        ListOlogies = g.Ologies.Select(o => OlogyItem(data.Ologies.First(x => x.OlogyID == o)))
                    }),
                    ListOlogies = data.Ologies.Select(OlogyItem),
                    ListCurriculums = data.Ologies.SelectMany(o => o.Curricula).Select(CurriculumItem)
                };
            if (Is(path, "RecordGroup/GetHaveDoc"))
                return data.RecordGroups.Where(g => data.Records.Any(r => r.RecordGroupID == g.ID && r.Documents.Count > 0)).Select(GroupItem).ToList();
            if ((id = Tail(path, "Book/Detail/")) != null)
            {
                Record r = FindRecord(id);
                if (r == null) return new { Success = false, Message = "Không tìm thấy tài liệu" };
                var info = new List<object> { Item("Nhà xuất bản", r.Publisher), Item("Nơi xuất bản", r.PublishPlace), Item("Năm xuất bản", r.PublishYear) };
                return new
                {
                    Success = true, Message = "", r.RecordID, r.Title, r.Title2, r.PublishYear, RecordGroupName = GroupOf(r).Name,
                    CoverUrl = Url(c, r.Cover), DemoLink = Url(c, r.Preview), r.NumberOfPages, NumberOfFiles = r.Documents.Count, r.NumberOfCopies,
                    Author = r.Authors, r.AuthorAdded, Subject = r.Subjects, Data = info,
                    ListDocuments = r.Documents.Select(d =>
                    {
                        long size = new FileInfo(Path.Combine(folder, "files", d.FileName)).Length;
                        return new
                        {
                            RecordDocumentID = d.ID, RecordDocumentCode = d.Code, d.FileName, FileSize = size, FileSizeText = (size + 1023) / 1024 + " KB",
                            DocumentType = d.Type, DocumentTypeName = d.Type == 1 ? "PDF" : "Khác", DocumentStatus = 1,
                            FileExtension = Path.GetExtension(d.FileName).TrimStart('.').ToLowerInvariant()
                        };
                    }),
                    File_Type = r.Documents.Count > 0 ? Path.GetExtension(r.Documents[0].FileName).TrimStart('.').ToLowerInvariant() : "pdf"
                };
            }
            if ((id = Tail(path, "Book/Demo/")) != null)
            {
                Record r = FindRecord(id);
                if (r == null) return new { Success = false, Message = "Không tìm thấy tài liệu" };
                if (string.IsNullOrEmpty(r.Preview)) return new { Success = false, Message = "Tài liệu này không có bản đọc thử" };
                return new { Success = true, Message = "", DemoLink = Url(c, r.Preview) };
            }
            if ((id = Tail(path, "Book/GetDocLinkDownload/")) != null)
            {
                if (me == null) return new { Success = false, AllowRequest = false, Message = "Vui lòng đăng nhập để tải tài liệu" };
                Record r = data.Records.FirstOrDefault(x => x.Documents.Any(d => string.Equals(d.Code, id, IC)));
                if (r == null) return new { Success = false, AllowRequest = false, Message = "Không tìm thấy tài liệu số" };
                Document doc = r.Documents.First(d => string.Equals(d.Code, id, IC));
                if (doc.NeedRequest) return new { Success = false, AllowRequest = true, Message = "Tài liệu này cần gửi yêu cầu tới thư viện trước khi tải" };
                return new
                {
                    Success = true, Message = "Lấy liên kết tải thành công", AllowRequest = false, doc.FileName,
                    SizeInBytes = new FileInfo(Path.Combine(folder, "files", doc.FileName)).Length.ToString(), DownloadUrl = Url(c, doc.FileName),
                    doc.PassKey, ReadingEndDate = DateTime.Today.AddDays(doc.LoanDays).ToString("dd/MM/yyyy", InvariantCulture),
                    TitleNoMark = NoMark(r.Title), AuthorNoMark = NoMark(string.Join("; ", r.Authors))
                };
            }
            if ((id = Tail(path, "EbookRequest/Send/")) != null)
            {
                if (me == null) return new { Success = false, Message = "Vui lòng đăng nhập để gửi yêu cầu" };
                Record r = FindRecord(id);
                if (r == null) return new { Success = false, Message = "Không tìm thấy tài liệu" };
                lock (Requests) Requests.Add(new EbookRequest { CardNumber = me.CardNumber, RecordID = r.RecordID, Time = DateTime.Now });
                return new { Success = true, Message = "Đã gửi yêu cầu tài liệu số tới thư viện" };
            }
            return null;
        }

        object Login(string card, string password)
        {
            Reader r = FindReader(card);
            if (r == null || r.Password != password) return new { Success = false, Message = "Số thẻ hoặc mật khẩu không đúng" };
            string token = Guid.NewGuid().ToString("N");
            lock (tokens) tokens[token] = r.CardNumber;
            return new
            {
                Success = true, Message = "Đăng nhập thành công", r.CardNumber, r.ReaderName, r.Email, PhotoUrl = "", Token = token,
                r.AccountType, Permissions = "ebook_read,ebook_download"
            };
        }

        object CheckEmail(string card, string email, string okMessage)
        {
            Reader r = FindReader(card);
            bool ok = r != null && string.Equals(r.Email, email.Trim(), IC);
            return new { Success = ok, Message = ok ? okMessage : "Số thẻ và e-mail không khớp với dữ liệu của thư viện" };
        }

        Reader SignedIn(HttpListenerContext c)
        {
            string token = (c.Request.Headers["Authorization"] ?? "").Trim(), card;
            lock (tokens) if (token == "" || !tokens.TryGetValue(token, out card)) return null;
            return FindReader(card);
        }

        List<object> Page(HttpListenerContext c, List<Record> found, int index, int count)
        {
            if (count <= 0) count = 20;
            string message = "Tìm thấy " + found.Count + " tài liệu";
            var page = found.Skip(Math.Max(index, 0) * count).Take(count).Select(r => (object)new
            {
                Success = true, Message = message, r.RecordID, r.Title, Author = string.Join("; ", r.Authors), Subject = string.Join("; ", r.Subjects),
                r.PublishYear, r.Publisher, NumberOfFiles = r.Documents.Count, CoverUrl = Url(c, r.Cover), GroupOf(r).GroupType,
                RecordGroupName = GroupOf(r).Name, DemoLink = Url(c, r.Preview), TotalRecords = found.Count
            }).ToList();
            return page.Count > 0 ? page : new List<object> { new { Success = false, Message = "Không tìm thấy tài liệu phù hợp", TotalRecords = found.Count } };
        }

        object GroupItem(Group g) => new { Success = true, Message = "", g.ID, g.Name, g.GroupType };

        object OlogyItem(Ology o) => new
        {
            Success = true, o.OlogyID, o.OlogyName, NumberOfRecords = Count(r => r.OlogyID == o.OlogyID),
            NumberOfCurriculums = o.Curricula.Count, ListCurriculums = o.Curricula.Select(CurriculumItem)
        };

        object CurriculumItem(Curriculum cu) => new { Success = true, cu.CurriculumID, cu.CurriculumName, NumberOfRecords = Count(r => r.CurriculumID == cu.CurriculumID) };

        // Records with at least one document (the dictionary is of what has documents).
        int Count(Func<Record, bool> where) => data.Records.Count(r => r.Documents.Count > 0 && where(r));

        static object Item(string name, string value) => new { name, value };

        Reader FindReader(string card) => data.Readers.FirstOrDefault(r => string.Equals(r.CardNumber, (card ?? "").Trim(), IC));
        Record FindRecord(string id) => data.Records.FirstOrDefault(r => r.RecordID == id);
        Group GroupOf(Record r) => data.RecordGroups.FirstOrDefault(g => g.ID == r.RecordGroupID) ?? new Group { Name = "" };

        static string Url(HttpListenerContext c, string file) =>
            string.IsNullOrEmpty(file) ? "" : c.Request.Url.GetLeftPart(UriPartial.Authority) + "/files/" + Uri.EscapeDataString(file);

        static string[] Fields(Record r) => new[] { r.Title, r.Title2 }.Concat(Authors(r)).Concat(r.Subjects).ToArray();
        static string[] Authors(Record r) => r.Authors.Concat(r.AuthorAdded).ToArray();

        // True when the filter is empty or found, case- and accent-insensitively, in one of the values.
        static bool Match(string filter, params string[] values)
        {
            string f = NoMark(filter ?? "").Trim().ToLowerInvariant();
            return f == "" || values.Any(v => NoMark(v ?? "").ToLowerInvariant().Contains(f));
        }

        static int Int(string s) => int.TryParse(s, out int v) ? v : 0;

        /// <summary>Removes Vietnamese accent marks: "Giáo trình Toán" -> "Giao trinh Toan".</summary>
        static string NoMark(string s)
        {
            var sb = new StringBuilder();
            foreach (char ch in s.Normalize(NormalizationForm.FormD))
                if (CharUnicodeInfo.GetUnicodeCategory(ch) != UnicodeCategory.NonSpacingMark) sb.Append(ch);
            return sb.ToString().Normalize(NormalizationForm.FormC).Replace('đ', 'd').Replace('Đ', 'D');
        }
    }
}
