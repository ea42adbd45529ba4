#!/usr/bin/env python3
"""Packs the app's package folder, Assets/StreamingAssets, from the readable sources in
Assets/Package, in the forms that ResManager reads through the engine stand-in:
  VersionConfig/Android/VersionInfo.txt   "<bin version>\\t<res version>"
  AssetBundle/Android/UpdateInfo.txt      JSON: binVesion, resVersion, bundleUpdateInfo[bundleName, hash, size]
  AssetBundle/Android/<bundle>.z          each bundle, lzma-compressed (.lzma "alone" format)
  AssetBundle/Android/Android             the manifest bundle (entry "assetbundlemanifest")
A bundle is the engine stand-in's plain form: a zip of the bundle's assets by asset path. Each file
under Package/AB is one asset in its own bundle, named as ResManager.PathToAssetBundleName names it;
a table Package/AB/DataConfigs/<Name>.tsv becomes the protobuf asset DataConfigs/<Name>.bytes (its
first line names each column "<field number>:<int|uint|bool|string>:<name>", every later line is a
row of the table's `items`, field 1); <Name>.<part>.tsv files add their rows to the same table.
<Name>.ranges (one category a line: "<name>\t<first>-<last> <first>-<last> ...") becomes the binary
DataConfigs/<Name>.bytes that MyGameData.LoadItemCategory reads: int32 count, then per category a
100-byte NUL-padded UTF-8 name, int32 range count and the int32 first/last pairs. <Name>.gb2312
(a UTF-8 text) becomes DataConfigs/<Name>.bytes in GB2312, as MyGameData.CreateMonsterQuality reads
grade.bytes. A prefab
(Package/AB/Prefab/...) is a text in the engine stand-in's own prefab form, shipped as it is.
Files under Package/StreamingAssets (the debug server lists, read by path) are copied as they are.
Usage: python3 Assets/pack.py  (run by the Player build)."""
import hashlib, io, json, lzma, os, shutil, struct, zipfile

ROOT = os.path.dirname(os.path.abspath(__file__))
SRC = os.path.join(ROOT, "Package")
OUT = os.path.join(ROOT, "StreamingAssets")
PLATFORM = "Android"


def varint(n):
    n &= (1 << 64) - 1
    out = bytearray()
    while True:
        b = n & 0x7F
        n >>= 7
        out.append(b | (0x80 if n else 0))
        if not n:
            return bytes(out)


def field(num, kind, text):
    if kind == "string":
        data = text.encode("utf-8")
        return varint(num << 3 | 2) + varint(len(data)) + data
    value = (text.strip().lower() == "true") if kind == "bool" else int(text)
    return varint(num << 3) + varint(int(value))


def table(path):
    with open(path, encoding="utf-8") as f:
        lines = [l.rstrip("\n").rstrip("\r") for l in f if l.strip()]
    columns = [c.split(":", 2) for c in lines[0].split("\t")]
    out = bytearray()
    for line in lines[1:]:
        cells = line.split("\t")
        row = b"".join(field(int(num), kind, cell) for (num, kind, _), cell in zip(columns, cells) if cell != "")
        out += varint(1 << 3 | 2) + varint(len(row)) + row
    return bytes(out)


def ranges(path):
    with open(path, encoding="utf-8") as f:
        lines = [l.rstrip("\r\n").split("\t") for l in f if l.strip()]
    out = bytearray(struct.pack("<i", len(lines)))
    for name, spans in lines:
        pairs = [int(n) for span in spans.split() for n in span.split("-")]
        out += name.encode("utf-8").ljust(100, b"\0") + struct.pack("<%di" % (len(pairs) + 1), len(pairs) // 2, *pairs)
    return bytes(out)


def zipped(entries):
    buf = io.BytesIO()
    with zipfile.ZipFile(buf, "w") as z:
        for name, data in entries:
            z.writestr(name, data)
    return buf.getvalue()


def main():
    assets = {}  # asset path under AB -> bytes
    for folder, _, files in os.walk(os.path.join(SRC, "AB")):
        for name in sorted(files, key=lambda n: (n.count("."), n)):  # a table before its parts
            path = os.path.join(folder, name)
            rel = os.path.relpath(path, SRC).replace(os.sep, "/")
            if name.endswith(".tsv"):
                asset = os.path.dirname(rel) + "/" + name.split(".")[0] + ".bytes"
                assets[asset] = assets.get(asset, b"") + table(path)
            elif name.endswith(".ranges"):
                assets[os.path.dirname(rel) + "/" + name.split(".")[0] + ".bytes"] = ranges(path)
            elif name.endswith(".gb2312"):
                with open(path, encoding="utf-8") as f:
                    assets[os.path.dirname(rel) + "/" + name.split(".")[0] + ".bytes"] = f.read().encode("gb2312")
            else:
                with open(path, "rb") as f:
                    assets[rel] = f.read()

    with open(os.path.join(SRC, "VersionInfo.txt"), encoding="utf-8") as f:
        bin_version, res_version = f.read().strip().split("\t")
    shutil.rmtree(OUT, ignore_errors=True)
    shutil.copytree(os.path.join(SRC, "StreamingAssets"), OUT)
    out = os.path.join(OUT, "AssetBundle", PLATFORM)
    os.makedirs(out)
    version_dir = os.path.join(OUT, "VersionConfig", PLATFORM)
    os.makedirs(version_dir)
    with open(os.path.join(version_dir, "VersionInfo.txt"), "w", encoding="utf-8") as f:
        f.write(bin_version + "\t" + res_version)

    infos, bundles = [], []
    for rel, data in sorted(assets.items()):
        bundle = rel.lower() + ".assetbundle"
        packed = lzma.compress(zipped([("Assets/" + rel, data)]), format=lzma.FORMAT_ALONE)
        target = os.path.join(out, bundle + ".z")
        os.makedirs(os.path.dirname(target), exist_ok=True)
        with open(target, "wb") as f:
            f.write(packed)
        infos.append({"bundleName": bundle, "hash": hashlib.md5(packed).hexdigest(), "size": len(packed)})
        bundles.append(bundle + ":")
    with open(os.path.join(out, PLATFORM), "wb") as f:
        f.write(zipped([("assetbundlemanifest", "\n".join(bundles).encode("utf-8"))]))
    with open(os.path.join(out, "UpdateInfo.txt"), "w", encoding="utf-8") as f:
        json.dump({"binVesion": bin_version, "resVersion": res_version, "bundleUpdateInfo": infos}, f, indent=1)


if __name__ == "__main__":
    main()
