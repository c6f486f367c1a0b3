/*
 * Uploads one file, or every file under a folder, to a storage service through a three-step
 * exchange. CreateObject returns either one presigned URL for the whole file, or an upload id and
 * signature. In the second case the file is read in fixed-size chunks, each chunk gets its own
 * presigned URL from CreatePart and is PUT there, and CompletePart is sent the collected part
 * numbers and ETags. UploadFolder and UploadFile run ProcessFile on background tasks capped by a
 * semaphore, and each file that fails goes into a shared bag. After all tasks end,
 * RetryFailedUploads waits, retries the bag's files in rounds, and throws if files still fail at
 * the round limit.
 */
using RenriRia.CommonTypes;
using RenriRia.DataModel;
using RenriRia.DataModel.Request;
using RenriRia.DataModel.Response;
using RenriRia.DataModel.Result;
using RenriRia.Helper;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace RenriRia
{
    internal class UploaderService : IUploaderService
    {
        private readonly IClientConfig _config;
        private readonly HttpClient _httpClient;
        private readonly int _threadUploads = Consts.DefaultThreadUpload;
        private readonly int _partChunkSize = Consts.PartChunkSize;
        private readonly TimeSpan _retryInterval = TimeSpan.FromSeconds(Consts.RetryDelaySeconds);
        /// <summary>
        /// Shared by every upload on this instance: UploadFileMultipart adds to it and
        /// RetryFailedUploads empties it. Files still in it after a call that threw are retried by
        /// the next call's retry step.
        /// </summary>
        private readonly ConcurrentBag<FailedFile> _failedFiles = new();

        private readonly string API_CREATE_OBJECT = "SRenriRia/CreateObject";
        private readonly string API_CREATE_PART = "SRenriRia/CreatePart";
        private readonly string API_COMPLETE_PART = "SRenriRia/CompletePart";

        public UploaderService(IClientConfig config)
        {
            _config = config;
            _failedFiles = new ConcurrentBag<FailedFile>();
            _httpClient = _httpClient ?? new HttpClient();
            // The token is read once here, so a later change to the config's Token does not reach
            // this client's requests.
            _httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", _config.Token);
            // The five-minute timeout covers the service calls made through this client, not the
            // part and whole-file PUTs, which use their own clients.
            _httpClient.Timeout = TimeSpan.FromMinutes(5);
        }

        private string MakeUrlRequest(string URL)
        {
            return BuilderUtil.MakeUrlAPIRequest(_config, URL);
        }

        /// <summary>
        /// A non-success status throws HttpRequestException carrying the status code, which the
        /// catch filters in UploadFileMultipart inspect. On success the raw body is returned for
        /// the caller to parse.
        /// </summary>
        private async Task<string> CreatePostAsync(string url, Object data)
        {
            var content = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");
            var response = await _httpClient.PostAsync(url, content);
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsStringAsync();
        }

        /// <summary>
        /// Returns the response's Data only when the body parses and Success is true. A parsed
        /// failure or a null body gives null rather than an exception, and the caller turns that
        /// into a failed file.
        /// </summary>
        private async Task<CreateObjectResult> CreateObject(CreateObjectRequest requestData)
        {
            try
            {
                var URL = MakeUrlRequest(API_CREATE_OBJECT);
                var json = await CreatePostAsync(URL, requestData);
                var response = JsonConvert.DeserializeObject<CreateObjectResponse>(json);
                if (response != null && response.Success == true)
                {
                    return response.Data;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same result rule as CreateObject: Data on Success, otherwise null.
        /// </summary>
        private async Task<CreatePartResult> CreatePart(CreatePartRequest requestData)
        {
            try
            {
                var URL = MakeUrlRequest(API_CREATE_PART);
                var json = await CreatePostAsync(URL, requestData);
                var response = JsonConvert.DeserializeObject<CreatePartResponse>(json);
                if (response != null && response.Success == true)
                {
                    return response.Data;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same result rule; the caller treats null as the object not being completed.
        /// </summary>
        private async Task<CompletePartResult> CompletePart(CompletePartRequest requestData)
        {
            try
            {
                var URL = MakeUrlRequest(API_COMPLETE_PART);
                var json = await CreatePostAsync(URL, requestData);
                var response = JsonConvert.DeserializeObject<CompletePartResponse>(json);
                if (response != null && response.Success == true)
                {
                    return response.Data;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private async Task<string> UploadPart(string presignedUrl, byte[] partData)
        {
            try
            {
                // The presigned URL carries its own authorization, so the part goes up on a
                // separate HttpClient without the service's Bearer header.
                using (var httpClient = new HttpClient())
                using (var content = new ByteArrayContent(partData))
                {
                    var response = await httpClient.PutAsync(presignedUrl, content);
                    response.EnsureSuccessStatusCode();
                    // The ETag is returned in its header form, quotes included, and stored as-is
                    // for CompletePart.
                    return response.Headers.ETag.ToString();
                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Streams the file from disk, so a whole-file upload is not loaded into memory; the stream
        /// and content are disposed after the PUT.
        /// </summary>
        private async Task UploadWholeFile(string presignedUrl, string filePath)
        {
            try
            {
                using (var httpClient = new HttpClient())
                {
                    using (var fileStream = File.OpenRead(filePath))
                    {
                        using (var content = new StreamContent(fileStream))
                        {
                            var response = await httpClient.PutAsync(presignedUrl, content);
                            response.EnsureSuccessStatusCode();
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Picks the upload mode from CreateObject's reply: an empty or whitespace UploadPartId
        /// means a single PUT, anything else a multipart upload. Every failure is handled here
        /// rather than thrown: 401 or 403 ends the process, and anything else records the file for
        /// retry.
        /// </summary>
        private async Task UploadFileMultipart(string filePath, string key)
        {
            try
            {
                var fileInfo = new FileInfo(filePath);
                long fileSizeInBytes = fileInfo.Length;
                var reqCreateObj = new CreateObjectRequest
                {
                    Key = key,
                    SizeBytes = fileSizeInBytes,
                };
                var createObjectResponse = await CreateObject(reqCreateObj);
                if (createObjectResponse != null)
                {
                    if (string.IsNullOrWhiteSpace(createObjectResponse.UploadPartId))
                    {
                        await UploadWholeFile(createObjectResponse.PresignedURL, filePath);
                        Console.WriteLine($"File uploaded path: {filePath}");
                    }
                    else
                    {
                        //Multipart
                        List<PartEtag> partEtags = new List<PartEtag>();

                        int partSize = _partChunkSize;
                        // One buffer is reused for every read, and its size is the part size. For
                        // example, a file two and a half chunks long, read in full chunks, gives
                        // parts 1, 2 and 3, the last one half-size.
                        byte[] buffer = new byte[partSize];

                        using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                        {
                            // Part numbers start at 1 and rise by one per chunk, matching the
                            // order of entries in partEtags.
                            int partNumber = 1;
                            int bytesRead;
                            while ((bytesRead = await fileStream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                            {
                                // The range copies the bytes read into a new array, so the next
                                // read into the buffer cannot change a part already handed to
                                // UploadPart. On the last read it also drops the buffer's unused
                                // tail.
                                byte[] partData = buffer[..bytesRead];

                                var reqCreatePart = new CreatePartRequest
                                {
                                    Signature = createObjectResponse.Signature,
                                    UploadId = createObjectResponse.UploadPartId,
                                    PartNumber = partNumber,
                                };
                                // Each part needs its own presigned URL, requested with the
                                // object's signature and upload id before the PUT.
                                var createPartResponse = await CreatePart(reqCreatePart);
                                var url = createPartResponse.PresignedURL;
                                var eTag = await UploadPart(url, partData);

                                partEtags.Add(new PartEtag { PartNumber = partNumber, ETag = eTag });
                                partNumber++;
                            }
                            var reqCompletePart = new CompletePartRequest
                            {
                                Signature = createObjectResponse.Signature,
                                UploadId = createObjectResponse.UploadPartId,
                                PartEtags = partEtags,
                            };
                            // A null result means the server did not complete the object; the
                            // throw makes the file a retryable failure.
                            if (await CompletePart(reqCompletePart) == null)
                            {
                                throw new Exception("Complete part response null");
                            }
                            Console.WriteLine($"File uploaded in parts: {filePath}");
                        }
                    }

                }
                else
                {
                    throw new Exception("Create Object response null");
                }
            }
            catch (HttpRequestException ex) when ((ex.StatusCode == HttpStatusCode.Unauthorized) || (ex.StatusCode == HttpStatusCode.Forbidden))
            {
                Console.Error.WriteLine($"Unauthorized (401) - Stopping all uploads");
                Environment.Exit(1);
            }
            catch (Exception ex)
            {
                // The file is logged and bagged with its key, so a retry reuses the same key
                // instead of generating it again.
                Console.Error.WriteLine($"{filePath} - {ex.Message}");
                _failedFiles.Add(new FailedFile(filePath, key));
            }
        }

        /// <summary>
        /// Each call is one retry round, run after waiting _retryInterval. The parameter and
        /// _failedFiles are the same bag in every call within this class. A file that fails every
        /// attempt is tried once per round, starting at round 1, and the throw comes in the round
        /// whose number equals Consts.RetryRounds.
        /// </summary>
        private async Task RetryFailedUploads(ConcurrentBag<FailedFile> failedFiles, int round = 1)
        {
            if (_failedFiles.IsEmpty) return;

            await Task.Delay(_retryInterval);
            // Counted before the take, so it equals the round's size as long as no other task adds
            // to the bag meanwhile.
            var totalFiles = failedFiles.Count; // Number of failed files
            var processed = 0;
            // The round's files are taken out of the bag first, so a file that fails again and is
            // put back is not taken a second time in the same round.
            var roundFiles = new ConcurrentBag<FailedFile>();
            while (failedFiles.TryTake(out var failedFile)) roundFiles.Add(failedFile);
            while (roundFiles.Count > 0)
            {
                if (roundFiles.TryTake(out var retryFile))
                {
                    try
                    {
                        await UploadFileMultipart(retryFile.FilePath, retryFile.Key);
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine($"Retry failed for {retryFile.FilePath}: {ex.Message}");
                        _failedFiles.Add(retryFile);
                    }
                }
                // When all files retry upload is false, we exit the loop to
                // prevent the duplicate upload file process again
                processed++;
                if (processed >= totalFiles) break;
            }

            if (!_failedFiles.IsEmpty)
            {
                // The method recurses until the bag is empty or Consts.RetryRounds rounds have
                // run; the files that still fail then end the upload call with an exception.
                if (round >= Consts.RetryRounds)
                {
                    throw new Exception($"Upload failed: {string.Join(", ", _failedFiles.Select(f => f.FilePath))}");
                }
                await RetryFailedUploads(_failedFiles, round + 1);
            }
        }

        /// <summary>
        /// The key comes from Utils.GenerateKey with the folder settings, and it travels with the
        /// file if the upload fails.
        /// </summary>
        private async Task ProcessFile(string filePath, bool includeFolder, string parentFolderName, string folderPath)
        {
            var key = Utils.GenerateKey(filePath, includeFolder, parentFolderName, folderPath);
            await UploadFileMultipart(filePath, key);
        }

        /// <summary>
        /// EnumerateFiles is lazy, so the tree is walked as the filter loop in UploadFolder
        /// consumes it.
        /// </summary>
        private IEnumerable<string> GetFiles(string path, string searchPattern, SearchOption searchOption)
        {
            return Directory.EnumerateFiles(path, searchPattern, searchOption);
        }

        public async Task UploadFolder(string folderPath, bool includeFolder, string parentFolderName, List<string> skipExtensions)
        {
            try
            {
                var allFiles = GetFiles(folderPath, "*.*", SearchOption.AllDirectories);

                List<string> filteredFiles = new List<string>();
                foreach (var file in allFiles)
                {
                    // Extensions are compared lower-cased with their leading dot, and
                    // List.Contains is case-sensitive, so skipExtensions must hold entries like
                    // ".tmp". A file with no extension gives "" and is skipped only if the list
                    // holds "".
                    var fileExtension = Path.GetExtension(file).ToLower();
                    if (!skipExtensions.Contains(fileExtension))
                    {
                        filteredFiles.Add(file);
                    }
                }

                List<Task> tasks = new List<Task>();

                var semaphore = new SemaphoreSlim(_threadUploads);
                foreach (var file in filteredFiles)
                {
                    // Waiting before Task.Run keeps at most _threadUploads uploads running, and
                    // the loop pauses until a slot frees. The finally releases the slot even when
                    // ProcessFile throws.
                    await semaphore.WaitAsync();

                    tasks.Add(Task.Run(async () =>
                    {
                        try
                        {
                            await ProcessFile(file, includeFolder, parentFolderName, folderPath);
                        }
                        finally
                        {
                            semaphore.Release();
                        }
                    }));
                }
                // Retries start only after every first attempt has ended, so no file is retried
                // while it is still uploading.
                await Task.WhenAll(tasks);
                //Retry
                if (!_failedFiles.IsEmpty)
                {
                    await RetryFailedUploads(_failedFiles);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the same pipeline as UploadFolder for one path, with includeFolder true, no parent
        /// folder name, and "." as the folder path for key generation.
        /// </summary>
        public async Task UploadFile(string filePath)
        {
            try
            {
                List<string> filteredFiles = new List<string>();
                // A null path becomes "", which fails on open, so it is recorded as a failed file
                // and retried; after the last round the call throws.
                filteredFiles.Add(filePath ?? "");
                List<Task> tasks = new List<Task>();

                var semaphore = new SemaphoreSlim(_threadUploads);
                foreach (var file in filteredFiles)
                {
                    await semaphore.WaitAsync();

                    tasks.Add(Task.Run(async () =>
                    {
                        try
                        {
                            await ProcessFile(file, true, string.Empty, ".");
                        }
                        finally
                        {
                            semaphore.Release();
                        }
                    }));
                }
                await Task.WhenAll(tasks);
                //Retry
                if (!_failedFiles.IsEmpty)
                {
                    await RetryFailedUploads(_failedFiles);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
