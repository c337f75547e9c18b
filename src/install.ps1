param([string]$PayloadDir, [string]$LogPath, [switch]$AutoUpdate)
$ErrorActionPreference = 'Stop'
try {
    $installDir = Join-Path ([Environment]::GetFolderPath('LocalApplicationData')) 'GalvaBex'
    $mode = if ($AutoUpdate) { 'Automatic update' } else { 'Install' }
    "$mode from $PayloadDir to $installDir" | Set-Content $LogPath
    New-Item -ItemType Directory -Force $installDir | Out-Null
    Copy-Item (Join-Path $PayloadDir '*') $installDir -Recurse -Force
    "$mode finished" | Add-Content $LogPath
    exit 0
} catch {
    "Failed: $_" | Add-Content $LogPath
    exit 1
}
