// Stand-in of the RenriRia API server: uploads through presigned addresses on the stand-in itself;
// objects are written under the uploads folder at their keys.
using System.Security.Cryptography;
using Microsoft.AspNetCore.Http;
using RenriRia.CommonTypes;
using RenriRia.DataModel.Request;
using RenriRia.DataModel.Response;
using RenriRia.DataModel.Result;

namespace RenriRiaApi;

public partial class StandIn
{
    private void MapRoutesUpload()
    {
        MapPlain<CreateObjectRequest>("POST", "SRenriRia/CreateObject", (request, caller) =>
        {
            ObjectPath(request.Key);
            var upload = new Upload { Key = request.Key };
            if (request.SizeBytes <= Consts.PartChunkSize)
            {
                return new CreateObjectResponse { Success = true, Data = new CreateObjectResult { PresignedURL = Address(upload, 0) } };
            }
            var uploadId = State.NewSig();
            upload.Signature = State.NewSig();
            State.Uploads[uploadId] = upload;
            return new CreateObjectResponse { Success = true, Data = new CreateObjectResult { UploadPartId = uploadId, Signature = upload.Signature } };
        });

        MapPlain<CreatePartRequest>("POST", "SRenriRia/CreatePart", (request, caller) =>
        {
            var upload = Multipart(request.UploadId, request.Signature);
            return new CreatePartResponse { Success = true, Data = new CreatePartResult { PresignedURL = Address(upload, request.PartNumber) } };
        });

        MapPlain<CompletePartRequest>("POST", "SRenriRia/CompletePart", (request, caller) =>
        {
            var upload = Multipart(request.UploadId, request.Signature);
            var parts = (request.PartEtags ?? new List<PartEtag>()).OrderBy(p => p.PartNumber).ToList();
            if (parts.Count != upload.Parts.Count
                || parts.Any(p => !upload.Parts.TryGetValue(p.PartNumber, out var part) || part.ETag != p.ETag))
            {
                throw new Refused("The parts listed do not match the parts received");
            }
            WriteObject(upload.Key, parts.SelectMany(p => upload.Parts[p.PartNumber].Bytes).ToArray());
            State.Uploads.Remove(request.UploadId);
            return new CompletePartResponse { Success = true, Data = new CompletePartResult() };
        });

        // The presigned PUT: a whole file is written at its key, a part is kept and answered with
        // its ETag. The address is its own authorization: as storage does, a request that also
        // carries an Authorization header is refused.
        MapRaw("PUT", "/Uploads/*", async http =>
        {
            if (http.Request.Headers.Authorization.Count > 0)
            {
                http.Response.StatusCode = StatusCodes.Status400BadRequest;
                return;
            }
            using var body = new MemoryStream();
            await http.Request.Body.CopyToAsync(body);
            var bytes = body.ToArray();
            lock (State)
            {
                if (!State.Addresses.Remove(Path.GetFileName(http.Request.Path.Value!), out var address))
                {
                    http.Response.StatusCode = StatusCodes.Status404NotFound;
                }
                else if (address.PartNumber == 0)
                {
                    WriteObject(address.Upload.Key, bytes);
                }
                else
                {
                    var eTag = $"\"{Convert.ToHexString(MD5.HashData(bytes)).ToLowerInvariant()}\"";
                    address.Upload.Parts[address.PartNumber] = new Part(bytes, eTag);
                    http.Response.Headers.ETag = eTag;
                }
            }
        });
    }

    /// <summary>
    /// A new presigned address on the stand-in for a whole file (part 0) or one part.
    /// </summary>
    private string Address(Upload upload, int partNumber)
    {
        var id = State.NewSig();
        State.Addresses[id] = (upload, partNumber);
        return $"{BaseUrl}/Uploads/{id}";
    }

    private Upload Multipart(string? uploadId, string? signature)
    {
        if (uploadId == null || !State.Uploads.TryGetValue(uploadId, out var upload) || upload.Signature != signature)
        {
            throw new Refused("Unknown upload or wrong signature");
        }
        return upload;
    }

    /// <summary>
    /// Where the object of this key is written; a key that would leave the uploads folder is
    /// refused.
    /// </summary>
    private string ObjectPath(string? key)
    {
        var folder = Path.GetFullPath(UploadsFolder) + Path.DirectorySeparatorChar;
        var path = Path.GetFullPath(Path.Combine(folder, key ?? ""));
        if (string.IsNullOrWhiteSpace(key) || !path.StartsWith(folder))
        {
            throw new Refused("The key must name a file under the uploads folder");
        }
        return path;
    }

    private void WriteObject(string key, byte[] bytes)
    {
        var path = ObjectPath(key);
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        File.WriteAllBytes(path, bytes);
    }
}
