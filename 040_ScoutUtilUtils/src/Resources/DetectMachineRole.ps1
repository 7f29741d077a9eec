# Detects the product roles installed on this machine from their registry keys.
# Prints "roles|delivery controllers|connector": the first and last fields hold role tokens
# (DDC, VDA, SF, PVS, SPA, Connector), the middle one the controllers a desktop agent is set to use.
$DetectConnector = $false
$base = 'HKLM:\SOFTWARE\Obrotro'
$roles = @()
if (Test-Path "$base\DeliveryController") { $roles += 'DDC' }
if (Test-Path "$base\VirtualDesktopAgent") { $roles += 'VDA' }
if (Test-Path "$base\DeliveryServices") { $roles += 'SF' }
if (Test-Path "$base\ProvisioningServices") { $roles += 'PVS' }
if (Test-Path "$base\SPA") { $roles += 'SPA' }
$controllers = (Get-ItemProperty -Path "$base\VirtualDesktopAgent" -Name ListOfDDCs -ErrorAction SilentlyContinue).ListOfDDCs
$connector = ''
if ($DetectConnector -and (Test-Path "$base\Connector")) { $connector = 'Connector' }
'{0}|{1}|{2}' -f ($roles -join ','), $controllers, $connector
