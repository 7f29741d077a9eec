# Checks that the drive holding a path has enough free space.
[CmdletBinding()]
param(
    [string]$Path = [System.IO.Path]::GetPathRoot($PSHOME),
    [int]$MinimumFreePercent = 10
)
$drive = New-Object System.IO.DriveInfo (Resolve-Path -LiteralPath $Path -ErrorAction Stop).ProviderPath
$freePercent = [math]::Round(100.0 * $drive.AvailableFreeSpace / $drive.TotalSize, 1)
"Drive {0}: {1}% free ({2:N1} GB of {3:N1} GB)." -f $drive.Name, $freePercent, ($drive.AvailableFreeSpace / 1GB), ($drive.TotalSize / 1GB)
if ($freePercent -lt $MinimumFreePercent) {
    Write-Error "Free space on $($drive.Name) is $freePercent%, below the $MinimumFreePercent% required."
}
