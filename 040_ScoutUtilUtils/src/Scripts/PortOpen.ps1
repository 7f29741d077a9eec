# Checks that a TCP port accepts connections.
[CmdletBinding()]
param(
    [Parameter(Mandatory = $true)][int]$Port,
    [string]$ComputerName = 'localhost',
    [int]$TimeoutMs = 3000
)
$client = New-Object System.Net.Sockets.TcpClient
try {
    $connected = $client.ConnectAsync($ComputerName, $Port).Wait($TimeoutMs)
} catch {
    $connected = $false
} finally {
    $client.Dispose()
}
if ($connected) {
    "Port $Port on $ComputerName accepts connections."
} else {
    Write-Error "Port $Port on $ComputerName does not accept connections."
}
